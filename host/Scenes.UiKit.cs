// The UI kit's scenes: one small scene for each job of the kit's scripts that no game scene holds
// (tweens, ActiveAnimation, localisation, the popup dialog, the small UI behaviours, bitmap-font
// data), and the language files as text assets.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AnimationOrTween;

public static partial class Scenes
{
	static partial void RegisterUiKit()
	{
		// Localization's language files, Resources/<Language>.txt; the asset's name is the language's.
		foreach (string language in new string[] { "English", "French" })
		{
			string text = File.ReadAllText(DataFile(language + ".txt"));
			Engine.RegisterResource(language, () => new TextAsset(text) { name = language });
		}

		Engine.RegisterScene("TweenPosition", TweenScene);
		Engine.RegisterScene("ActiveAnimation", ActiveAnimationScene);
		Engine.RegisterScene("LanguageSelection", LanguageSelectionScene);
		Engine.RegisterScene("UIPopup", PopupScene);
		Engine.RegisterScene("ChatInput", ChatInputScene);
		Engine.RegisterScene("WindowDragTilt", WindowScene);
		Engine.RegisterScene("BMFont", BMFontScene);
	}

	/// <summary>
	/// A button as the scene's inspector would wire it (the kit's button-message scripts are not in the
	/// sources): the click that UICamera delivers runs the action.
	/// </summary>
	public class UiKitButton : MonoBehaviour
	{
		public Action onClick;

		void OnClick ()
		{
			if (onClick != null) onClick();
			UiKitReadout.refreshNow = true;
		}
	}

	/// <summary>
	/// Shows in its label what the screen would show as movement, turning or colour, refreshed every
	/// quarter second of real time and in the frame after a button's click.
	/// </summary>
	public class UiKitReadout : MonoBehaviour
	{
		public static bool refreshNow;
		public Func<string> read;
		float mNext;

		void OnGUI ()
		{
			if (Time.realtimeSinceStartup < mNext && !refreshNow) return;
			refreshNow = false;
			mNext = Time.realtimeSinceStartup + 0.25f;
			GetComponent<UILabel>().text = read();
		}
	}

	static GameObject UiKitButtonObject (GameObject parent, string name, string text, Action onClick)
	{
		GameObject go = Label(parent, name, text).gameObject;
		go.AddComponent<BoxCollider>();
		go.AddComponent<UiKitButton>().onClick = onClick;
		return go;
	}

	static void UiKitReadoutObject (Func<string> read)
	{
		Label(null, "Readout", "").gameObject.AddComponent<UiKitReadout>().read = read;
	}

	/// <summary>The camera that draws the UI and delivers its clicks.</summary>
	static Camera UiKitCamera ()
	{
		GameObject go = new GameObject("UI Camera");
		go.AddComponent<UICamera>();
		return go.AddComponent<Camera>();
	}

	static string F (float v) { return v.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture); }

	// Tweens: a title fading out (widget colour), a mover sliding with ease-in and turning, a row of a
	// table growing (the table lays out again), a lamp dimming to off (light colour), a speaker
	// going silent (volume), a flyer going to a dock and parented to it. "Back" plays them all in
	// reverse, "Forward" forward again.
	static void TweenScene ()
	{
		UiKitCamera();
		List<UITweener> tweens = new List<UITweener>();

		TweenColor fade = Label(null, "Title", "Tweens").gameObject.AddComponent<TweenColor>();
		fade.from = Color.white;
		fade.to = new Color(1f, 1f, 1f, 0f);
		tweens.Add(fade);

		GameObject mover = new GameObject("Mover");
		TweenPosition move = mover.AddComponent<TweenPosition>();
		move.to = new Vector3(100f, 0f, 0f);
		move.method = UITweener.Method.EaseIn;
		TweenRotation turn = mover.AddComponent<TweenRotation>();
		turn.to = new Vector3(0f, 0f, 90f);
		tweens.Add(move);
		tweens.Add(turn);

		GameObject table = new GameObject("Table");
		table.AddComponent<UITable>();
		TweenScale grow = Label(table, "Row 1", "Row one").gameObject.AddComponent<TweenScale>();
		grow.to = new Vector3(2f, 2f, 1f);
		grow.updateTable = true;
		Transform row2 = Label(table, "Row 2", "Row two").transform;
		row2.localPosition = new Vector3(0f, -1f, 0f);
		tweens.Add(grow);

		GameObject lamp = new GameObject("Lamp");
		Light light = lamp.AddComponent<Light>();
		TweenColor dim = lamp.AddComponent<TweenColor>();
		dim.from = Color.white;
		dim.to = Color.black;
		tweens.Add(dim);

		GameObject speaker = new GameObject("Speaker");
		AudioSource source = speaker.AddComponent<AudioSource>();
		source.clip = Clip("music", 60f);
		source.loop = true;
		TweenVolume hush = speaker.AddComponent<TweenVolume>();
		hush.from = 1f;
		hush.to = 0f;
		tweens.Add(hush);

		GameObject dock = new GameObject("Dock");
		dock.transform.position = new Vector3(0f, 50f, 0f);
		GameObject flyer = new GameObject("Flyer");
		TweenTransform fly = flyer.AddComponent<TweenTransform>();
		fly.to = dock.transform;
		fly.parentWhenFinished = true;
		tweens.Add(fly);

		foreach (UITweener t in tweens)
			t.duration = 2f;

		UiKitButtonObject(null, "Back", "Back", () => { foreach (UITweener t in tweens) t.Play(false); });
		UiKitButtonObject(null, "Forward", "Forward", () => { foreach (UITweener t in tweens) t.Play(true); });
		UiKitReadoutObject(() => "mover x " + F(mover.transform.localPosition.x) + " turned " + F(mover.transform.localEulerAngles.z) +
			", row 2 at " + F(row2.localPosition.y) + ", lamp " + F(light.color.r) + (light.enabled ? " on" : " off") +
			", volume " + F(source.volume) + (source.enabled ? " on" : " off") + ", flyer y " + F(flyer.transform.position.y) +
			(flyer.transform.parent != null ? " docked" : ""));
	}

	// ActiveAnimation: a closed window whose "Open" clip (1 s) plays forward on "Open" (enabling the
	// window first), back on "Close" (disabling it after), or the other way on "Toggle".
	static void ActiveAnimationScene ()
	{
		UiKitCamera();
		GameObject window = new GameObject("Window");
		Animation anim = window.AddComponent<Animation>();
		AnimationState open = anim.AddState("Open", 1f);
		Label(window, "Window Text", "Window");
		window.SetActive(false);

		ActiveAnimation.OnFinished finished = aa => Debug.Log("Open clip finished at " + F(open.time) + " s");
		Action<ActiveAnimation> tell = aa =>
		{
			if (aa == null) Debug.Log("the window is closed: nothing to play");
			else aa.onFinished = finished;
		};
		UiKitButtonObject(null, "Open", "Open", () => tell(ActiveAnimation.Play(anim, "Open", Direction.Forward, EnableCondition.EnableThenPlay, DisableCondition.DoNotDisable)));
		UiKitButtonObject(null, "Close", "Close", () => tell(ActiveAnimation.Play(anim, "Open", Direction.Reverse, EnableCondition.DoNothing, DisableCondition.DisableAfterReverse)));
		UiKitButtonObject(null, "Toggle", "Toggle", () => tell(ActiveAnimation.Play(anim, Direction.Toggle)));
		UiKitReadoutObject(() => "clip at " + F(open.time) + " s");
	}

	// Localisation: the two known languages, a language popup, and menu labels that UILocalize fills
	// from their keys (one given as key, one as the label's text).
	static void LanguageSelectionScene ()
	{
		UiKitCamera();
		Localization loc = new GameObject("Localization").AddComponent<Localization>();
		loc.knownLanguages = new TextAsset[] { (TextAsset)Resources.Load("English"), (TextAsset)Resources.Load("French") };

		GameObject popup = Label(null, "Language", "Language:").gameObject;
		popup.AddComponent<BoxCollider>();
		popup.AddComponent<LanguageSelection>();

		Label(null, "Play", "").gameObject.AddComponent<UILocalize>().key = "MAIN_MENU_PLAY";
		Label(null, "Quick Race", "MAIN_MENU_QUICK_RACE").gameObject.AddComponent<UILocalize>();
		Label(null, "Options", "").gameObject.AddComponent<UILocalize>().key = "RACE_MENU_OPTIONS";
		Label(null, "Exit", "").gameObject.AddComponent<UILocalize>().key = "MAIN_MENU_EXIT";
	}

	// The popup dialog: a question with OK and Cancel buttons and a cover behind; the caller's
	// delegate logs the answer.
	static void PopupScene ()
	{
		UiKitCamera();
		GameObject go = new GameObject("Popup");
		UIPopup popup = go.AddComponent<UIPopup>();
		popup.content = "Quit the race?";
		popup.okText = "Yes";
		popup.closeText = "No";

		GameObject cover = Child(go, "Cover");
		cover.AddComponent<UISprite>().spriteName = "cover";
		cover.AddComponent<BoxCollider>();
		popup.CloseButton = cover.AddComponent<UIEventListener>();

		popup.contentLabel = Label(go, "Content", "");
		popup.OkButton = UiKitPopupButton(go, "OK", out popup.okLabel);
		popup.CancelButton = UiKitPopupButton(go, "Cancel", out popup.closeLabel);
		popup.SetClickDelegate(state => Debug.Log("popup answered " + state));
	}

	static UIEventListener UiKitPopupButton (GameObject parent, string name, out UILabel label)
	{
		GameObject go = Child(parent, name);
		go.AddComponent<UISprite>().spriteName = "button";
		go.AddComponent<BoxCollider>();
		label = Label(go, name + " Label", "");
		return go.AddComponent<UIEventListener>();
	}

	// Small UI behaviours, the text ones: a chat (input field and text list), a colour popup that
	// colours a swatch, equipment (items equipped at start, a random one per click), and a button
	// that loads the main menu.
	static void ChatInputScene ()
	{
		UiKitCamera();
		GameObject chat = new GameObject("Chat");
		UITextList list = chat.AddComponent<UITextList>();
		Label(chat, "Chat Text", "");

		GameObject input = new GameObject("Input");
		input.AddComponent<BoxCollider>();
		input.AddComponent<ChatInput>().textList = list;
		Label(input, "Input Text", "");

		UILabel swatch = Label(null, "Swatch", "Swatch");
		swatch.gameObject.AddComponent<SetColorOnSelection>();
		GameObject colour = Label(null, "Colour", "Colour:").gameObject;
		colour.AddComponent<BoxCollider>();
		UIPopupList colours = colour.AddComponent<UIPopupList>();
		colours.items.AddRange(new string[] { "White", "Red", "Green", "Blue" });
		colours.eventReceiver = swatch.gameObject;

		InvDatabase db = new GameObject("Items").AddComponent<InvDatabase>();
		db.items.Add(new InvBaseItem { id = 1, name = "Sword", minItemLevel = 1, maxItemLevel = 10 });
		db.items.Add(new InvBaseItem { id = 2, name = "Shield", minItemLevel = 5, maxItemLevel = 20 });
		GameObject player = new GameObject("Player");
		InvEquipment equipment = player.AddComponent<InvEquipment>();
		player.AddComponent<EquipItems>().itemIDs = new int[] { 1, 3 };
		GameObject equip = Label(null, "Equip", "Equip").gameObject;
		equip.AddComponent<BoxCollider>();
		equip.AddComponent<EquipRandomItem>().equipment = equipment;

		GameObject back = Label(null, "Menu", "Menu").gameObject;
		back.AddComponent<BoxCollider>();
		back.AddComponent<LoadLevelOnClick>().levelName = "mainMenu";

		UiKitReadoutObject(() =>
		{
			List<string> items = new List<string>();
			foreach (InvGameItem item in equipment.equippedItems)
				items.Add(item.baseItem.name + " " + item.quality + " level " + item.itemLevel);
			Color c = swatch.color;
			return "swatch " + F(c.r) + "," + F(c.g) + "," + F(c.b) + "; wearing " + (items.Count > 0 ? string.Join(", ", items) : "nothing");
		});
	}

	// Small UI behaviours, the moving ones: a window that yaws toward the screen side it is on and
	// tilts while it is moved ("Move": 100 pixels right), a follower that lags behind it, an eye
	// that looks at it, a spinner, a wheel turned by a drag ("Drag"), a panel faded out and in
	// ("Hide", "Show"), the orthographic UI camera, and the shader quality. The readout lists the
	// objects whose node saw them move since its last look. "Quality" lowers the quality level by one.
	static void WindowScene ()
	{
		Camera cam = UiKitCamera();
		cam.gameObject.AddComponent<UIOrthoCamera>();
		new GameObject("Shader Quality").AddComponent<ShaderQuality>();

		GameObject window = new GameObject("Window");
		window.AddComponent<WindowAutoYaw>();
		GameObject frame = Child(window, "Frame");
		frame.AddComponent<WindowDragTilt>().degrees = 0.05f;
		GameObject panel = Child(frame, "Panel");
		UIPanelAlpha fader = panel.AddComponent<UIPanelAlpha>();
		Label(panel, "Window Title", "Window");
		Label(panel, "Close Box", "x").gameObject.AddComponent<BoxCollider>();

		GameObject follower = Child(window, "Follower", new Vector3(0f, -50f, 0f));
		follower.AddComponent<LagPosition>();
		follower.AddComponent<LagRotation>();

		GameObject eye = new GameObject("Eye");
		eye.transform.position = new Vector3(0f, 0f, -100f);
		eye.AddComponent<LookAtTarget>().target = window.transform;

		GameObject spinner = new GameObject("Spinner");
		spinner.AddComponent<Spin>();
		GameObject wheel = new GameObject("Wheel");
		wheel.AddComponent<BoxCollider>();
		wheel.AddComponent<SpinWithMouse>();

		UiKitButtonObject(null, "Move", "Move", () => window.transform.position += new Vector3(100f, 0f, 0f));
		UiKitButtonObject(null, "Drag", "Drag", () => UICamera.Drag(wheel, new Vector2(40f, 0f)));
		UiKitButtonObject(null, "Hide", "Hide", () => fader.alpha = 0f);
		UiKitButtonObject(null, "Show", "Show", () => fader.alpha = 1f);
		UiKitButtonObject(null, "Quality", "Quality", () => QualitySettings.currentLevel = (QualityLevel)Math.Max(0, QualitySettings.GetQualityLevel() - 1));

		List<UINode> nodes = new List<UINode>();
		foreach (GameObject go in new GameObject[] { window, frame, follower, eye, wheel })
			nodes.Add(new UINode(go.transform));
		UiKitReadoutObject(() =>
		{
			List<string> moved = new List<string>();
			foreach (UINode node in nodes)
				if (node.HasChanged()) moved.Add(node.trans.name);
			return "window yaw " + F(Yaw(window.transform.localEulerAngles.y)) + " tilt " + F(Yaw(frame.transform.localEulerAngles.z)) +
				", follower x " + F(follower.transform.position.x) + ", eye yaw " + F(Yaw(eye.transform.eulerAngles.y)) +
				", spinner " + F(spinner.transform.eulerAngles.y) + ", wheel " + F(Yaw(wheel.transform.localEulerAngles.y)) +
				", camera size " + F(cam.orthographicSize) + ", shader LOD " + Shader.globalMaximumLOD +
				(moved.Count > 0 ? ", moved: " + string.Join(" ", moved) : "");
		});
	}

	/// <summary>An angle of 0..360 as -180..180.</summary>
	static float Yaw (float degrees) { return degrees > 180f ? degrees - 360f : degrees; }

	// Bitmap-font data: a font whose glyphs (capitals 10 px, small letters 8, space 4), kerning (V
	// after A closer by 3) and symbol (":)" drawn as one 16-px picture) set how a label wraps, and
	// a typewriter label printed with it. The glyph rectangles are trimmed to the 128-px texture.
	static void BMFontScene ()
	{
		UiKitCamera();
		UIFont font = new GameObject("Font").AddComponent<UIFont>();
		BMFont bm = font.bmFont;
		bm.charSize = 16;
		bm.texWidth = 128;
		bm.texHeight = 128;
		for (int c = 32; c < 127; ++c)
		{
			BMGlyph glyph = bm.GetGlyph(c, true);
			glyph.advance = c == ' ' ? 4 : (char.IsUpper((char)c) ? 10 : 8);
			glyph.x = (c % 16) * 8;
			glyph.y = (c / 16) * 16;
			glyph.width = 10;
			glyph.height = 16;
		}
		bm.GetGlyph('V').SetKerning('A', -3);
		BMSymbol smile = bm.GetSymbol(":)", true);
		smile.width = 16;
		smile.height = 16;
		bm.Trim(0, 0, bm.texWidth, bm.texHeight);

		UILabel text = Label(null, "Text", "AVAVAV fits :) but WWWWWWWWWWWW is cut");
		text.font = font;
		text.lineWidth = 100;
		text.cachedTransform.localScale = new Vector3(16f, 16f, 1f);

		UILabel story = Label(null, "Story", "Hi. Bye!");
		story.font = font;
		story.cachedTransform.localScale = new Vector3(16f, 16f, 1f);
		story.gameObject.AddComponent<TypewriterEffect>().charsPerSecond = 10;

		BMGlyph o = bm.GetGlyph('o');
		UiKitReadoutObject(() => "glyphs " + bm.glyphCount + ", AV kerning " + bm.GetGlyph('V').GetKerning('A') +
			", 'o' trimmed to x " + o.x + " width " + o.width + " offset " + o.offsetX);
	}
}
