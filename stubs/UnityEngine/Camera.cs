// Stand-in for the Unity engine (UnityEngine): Camera, its settings as data plus Camera.main and the
// world-to-viewport projection (nothing is rendered).
using System;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		float m_Aspect = -1f;

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public int cullingMask { get; set; } = -1;

		/// <summary>The viewport rectangle, normalized (0..1) on the screen.</summary>
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		/// <summary>Per-layer cull distances (32 entries; 0 means the far plane).</summary>
		public float[] layerCullDistances { get; set; } = new float[32];

		/// <summary>Width over height of the camera's part of the screen, until set.</summary>
		public float aspect
		{
			get
			{
				if (m_Aspect > 0f)
					return m_Aspect;
				float h = Screen.height * rect.height;
				return h > 0f ? Screen.width * rect.width / h : 1f;
			}
			set { m_Aspect = value; }
		}

		/// <summary>The first enabled camera on an active object tagged "MainCamera", or null.</summary>
		public static Camera main
		{
			get
			{
				// FindObjectsOfType gives cameras on active objects only.
				foreach (Camera c in FindObjectsOfType(typeof(Camera)))
				{
					if (c.enabled && c.gameObject.tag == "MainCamera")
						return c;
				}
				return null;
			}
		}

		/// <summary>The ray from the near plane through a screen point (pixels, origin bottom-left).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Transform t = transform;
			float vx = 2f * ((position.x / Screen.width - rect.x) / rect.width) - 1f;
			float vy = 2f * ((position.y / Screen.height - rect.y) / rect.height) - 1f;
			if (orthographic)
				return new Ray(t.position + t.rotation * new Vector3(vx * orthographicSize * aspect, vy * orthographicSize, nearClipPlane), t.rotation * Vector3.forward);
			float tanHalf = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
			Vector3 dir = t.rotation * new Vector3(vx * tanHalf * aspect, vy * tanHalf, 1f);
			return new Ray(t.position + dir * nearClipPlane, dir);
		}

		/// <summary>
		/// Viewport point (0..1 across this camera's rect, y up) of a world position; z is the distance
		/// in front of the camera along its forward axis.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 p = Quaternion.Inverse(t.rotation) * (position - t.position);
			float vx, vy;
			if (orthographic)
			{
				vx = 0.5f + 0.5f * p.x / (orthographicSize * aspect);
				vy = 0.5f + 0.5f * p.y / orthographicSize;
			}
			else
			{
				float tanHalf = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
				float z = p.z != 0f ? p.z : 1E-06f;
				vx = 0.5f + 0.5f * p.x / (z * tanHalf * aspect);
				vy = 0.5f + 0.5f * p.y / (z * tanHalf);
			}
			return new Vector3(vx, vy, p.z);
		}
	}
}
