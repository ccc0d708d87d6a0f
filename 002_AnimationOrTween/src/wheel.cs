//This script creates a proxy transform for a wheel mesh and keeps the wheel toward the ground with a raycast suspension.
using UnityEngine;

/// <summary>
/// This is a plain class, not a component, so its owner must call updateWheelPhysics every physics
/// step.
/// </summary>
public class wheel
{
    public wheel(GameObject carBody, GameObject wheelMesh, float adjustRange, float adjustForce, float adjustDamp, float awheelRadius)
    {
        _wheelMesh = wheelMesh;
        _carBody = carBody;
        // The proxy copies the mesh pose and is parented to the body. It rides with the car while
        // the mesh alone moves along the ray.
        _proxyWheel = new GameObject("proxy_wheel");
        _proxyWheel.transform.position = _wheelMesh.transform.position;
        _proxyWheel.transform.rotation = _wheelMesh.transform.rotation;
        _proxyWheel.transform.parent = _carBody.transform;
        // The ray length is 20% more than the range plus the radius, so a range of 0.5 and a
        // radius of 0.46 give (0.5 + 0.46) * 1.2 = 1.152.
        _rayDist = (adjustRange + awheelRadius) * 1.2f;

        _carBodyRigid = _carBody.GetComponent<Rigidbody>();
        _carTransform = _proxyWheel.transform;  
        _meshTransform = _wheelMesh.transform;
        wheelRadius = awheelRadius;

        _gameController = (gameController)Object.FindObjectOfType(typeof(gameController));

        damper = adjustDamp;
        _adjustForce = adjustForce;
        _adjustDamp = damper;

        lapOrder = -1;
    }

    public GameObject wheelMesh
    {
        get { return _wheelMesh; }
        set { _meshTransform = value.transform ; _wheelMesh = value; }
    }


    //the raw values
    private float _compression;
    private Vector3 _compressionVector;
    private Vector3 _antiSlideForce;
    private Vector3 _suspensionForce;
    private Vector3 wheelPOVvelocity;
    private Vector3 wheelPOVvelocity3;
    private Vector3 _antiSlideVector;
    private Vector3 _meshPos;

    float wheelRadius = 0.46f;

    float _adjustForce = 150f;

    float damper = 10f;


    float _adjustDamp = 10f;

    public bool _isDown;

    public Transform _meshTransform;
    public Vector3 hitPos;
    public int lapOrder;

    public Vector3 _antiSlideVector3;

    //the physx data structures

    RaycastHit _rayHit;

    Rigidbody _carBodyRigid;

    Transform _carTransform;
    float _rayDist;

    GameObject _proxyWheel;
    GameObject _wheelMesh;
    GameObject _carBody;


    /// <summary>
    /// Mask 256 is bit 8, so the ray only hits colliders on layer 8.
    /// </summary>
    LayerMask _wheelLayer = (LayerMask)256;

    gameController _gameController;
    float _deltaTime;

    /** This method calculates the suspension force using a raycast setup. Relevant parameters: rayDist, adjustForce, and adjustDamp.
 */
    public void updateWheelPhysics()
    {
        //We want the ray to be shot down, so we transform "down" in carAxis space. Dir vector is stored in PassThrough. 
        _compressionVector = _proxyWheel.transform.TransformDirection(Vector3.down);

        //If there is a raycast hit, it means the wheel is down. Mesh positions are adjusted accordingly. CompressionFactor is now a value [0,1], with 0 being no compression and 1 being complete compression.
        _isDown = false;
        if (Physics.Raycast(_proxyWheel.transform.position, _compressionVector, out _rayHit, _rayDist, _wheelLayer))
        {
            _isDown = true;


            _compression = _rayHit.distance / _rayDist;
            // Compression is 1 - distance/rayDist. A hit at 0.3 on a 1.2 ray gives 0.75; a hit at
            // the full length gives 0.
            _compression = -_compression + 1;
            _antiSlideForce = -_compressionVector * (_compression * _adjustForce);
            hitPos = _rayHit.point;

            //This section calculates the force exerted on the body by the car. This force is related to how much compression in the suspension. "_compression" is a value from 0-1 determining compression, Finally, we will apply the force.
            if (_rayDist > _rayHit.distance)
            {
                // The spring force is compression times the remaining ray length, so it grows
                // faster than linearly. Only positive components are capped.
                _suspensionForce = _antiSlideForce * (_rayDist - _rayHit.distance);
                if (_suspensionForce.x > 100)
                    _suspensionForce.x = 100;
                if (_suspensionForce.y > 480)
                    _suspensionForce.y = 480;
                if (_suspensionForce.z > 100)
                    _suspensionForce.z = 100;
            }
            else
            {
                _suspensionForce = Vector3.zero;
            }

            //Cap the strengh of the spring incase the terrain pushes upwards with too much force that the car is flipped. dont forget the effect of delta-time
            _deltaTime = Time.smoothDeltaTime;
            // Delta time is capped at 0.04 so one long frame can't push hard enough to flip the
            // car. A negative value becomes 0.02.
            if (_deltaTime > 0.04f)
                _deltaTime = 0.04f;
            if (_deltaTime < 0f)
                _deltaTime = 0.02f;

            //****Calculating "_antislide"****//  -> antislide|damper
            wheelPOVvelocity = _carBodyRigid.GetPointVelocity(_rayHit.point);
            wheelPOVvelocity3 = _proxyWheel.transform.InverseTransformDirection(wheelPOVvelocity);
            // Only the velocity along the proxy's local Y survives, so the damper resists vertical
            // motion and not rolling or sliding.
            wheelPOVvelocity3.z = wheelPOVvelocity3.x = 0;

            _antiSlideVector = _proxyWheel.transform.TransformDirection(wheelPOVvelocity3) * -damper;
            // The force is applied at the contact point, so it also produces torque on the body.
            _carBodyRigid.AddForceAtPosition((_antiSlideForce + _antiSlideVector + _suspensionForce) * 45f *
            _deltaTime, hitPos, ForceMode.Force);

            //Determine car wheel mesh position.

            _meshPos = _compressionVector * (_rayHit.distance - wheelRadius);
            // The mesh centre sits wheelRadius short of the hit, so the tyre rests on the surface.
            _wheelMesh.transform.position = _proxyWheel.transform.position + _meshPos;
        }

        //This section prevents the mesh from going too up or too down.
        if (_wheelMesh.transform.position.y > _proxyWheel.transform.position.y + wheelRadius * 0.5f)
        {
            _wheelMesh.transform.position = _proxyWheel.transform.position + _proxyWheel.transform.up * (wheelRadius * .4f);
        }
        if (_wheelMesh.transform.position.y < _proxyWheel.transform.position.y - wheelRadius)
        {
            _wheelMesh.transform.position = _proxyWheel.transform.position - _proxyWheel.transform.up * wheelRadius;
        }
    }

    public bool isDown()
    {
        return _isDown;
    }
}
