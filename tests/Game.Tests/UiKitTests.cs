// The UI kit's jobs: tweens, ActiveAnimation, localisation, the popup dialog, the small UI behaviours and
// bitmap-font data, played through their scenes; then the rules and error paths they rest on.
using System;
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// xUnit builds a new instance for each test, so the constructor redirects engine output into a
/// fresh log and Dispose restores console output afterward.
/// </summary>
public class UiKitTests : IDisposable
{
	/// <summary>
	/// The log collects every line the engine writes during one test, which is why several tests
	/// expect exactly one entry.
	/// </summary>
	readonly List<string> log = new List<string>();

	public UiKitTests() { Engine.Output = log.Add; }

	public void Dispose() { Engine.Output = Console.WriteLine; }

	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, so Get then throws
	/// NullReferenceException.
	/// </summary>
	static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	// ---- one test per job ----

	[Fact]
	public void TweensRunOnRealTimeEaseAndPlayBack()
	{
		Play.Scene("TweenPosition");
		// timeScale is 0 from here, yet the tweens still advance, so they run on real time.
		Time.timeScale = 0f;
		Engine.Run(1f);
		Transform mover = GameObject.Find("Mover").transform;
		// Halfway through, EaseIn covers 1 - 0.7071 = 0.2929 of the way, about 29.3 of the 100
		// units.
		Assert.InRange(mover.localPosition.x, 29f, 29.6f); // EaseIn: 1 - sin(45°) of the way at half time
		Assert.InRange(mover.localEulerAngles.z, 44.5f, 45.5f);
		Assert.InRange(GameObject.Find("Row 2").transform.localPosition.y, -1.51f, -1.49f); // row 1 at 1.5 high
		Light lamp = Get<Light>("Lamp");
		AudioSource speaker = Get<AudioSource>("Speaker");
		// The volume tween is halfway, at 0.5.
		Assert.InRange(speaker.volume, 0.49f, 0.51f);

		// Past the end, each tween has finished: the mover is at 100, the lamp and speaker are
		// switched off and the flyer has moved under Dock.
		Engine.Run(1.1f);
		Assert.Equal(100f, mover.localPosition.x, 3);
		Assert.False(lamp.enabled);
		Assert.False(speaker.enabled);
		Assert.Equal("Dock", GameObject.Find("Flyer").transform.parent.name);
		Assert.DoesNotContain("Tweens", UILabel.VisibleTexts());
		Assert.False(Get<TweenPosition>("Mover").enabled);

		Play.Press("Back");
		// Back plays every tween in reverse, returning the mover to 0 and switching the lamp and
		// speaker back on at full volume.
		Engine.Run(2.1f);
		Assert.Equal(0f, mover.localPosition.x, 3);
		Assert.True(lamp.enabled);
		Assert.True(speaker.enabled && speaker.volume == 1f);
		Assert.Contains("Tweens", UILabel.VisibleTexts());
	}

	[Fact]
	public void ActiveAnimationOpensTogglesAndClosesTheWindow()
	{
		Play.Scene("ActiveAnimation");
		Play.Press("Toggle");
		// Toggle before Open leaves the window inactive, so Find cannot see it.
		Assert.Null(GameObject.Find("Window"));
		Time.timeScale = 0f;
		Play.Press("Open");
		GameObject window = GameObject.Find("Window");
		AnimationState clip = window.animation["Open"];
		Engine.Run(0.5f);
		// With timeScale 0 the clip still advances on real time, about 0.5 s after half a second.
		Assert.InRange(clip.time, 0.49f, 0.54f);
		Engine.Run(0.6f);
		Assert.Equal(1f, clip.time);
		Assert.Contains("Open clip finished at 1.0 s", log);

		Play.Press("Toggle");
		Engine.Run(1.1f);
		// Toggle plays the clip back to 0 and leaves the window active.
		Assert.Equal(0f, clip.time);
		Assert.True(window.activeSelf);

		Play.Press("Close");
		Engine.Run(1.1f);
		// Close plays the clip and deactivates the window when it ends.
		Assert.False(window.activeSelf);
	}

	[Fact]
	public void LanguageSelectionSwitchesLabelsAndIsRemembered()
	{
		Play.Scene("LanguageSelection");
		Engine.RunFrame();
		Assert.Equal(new[] { "Language:", "Play", "Quick Race", "Options", "Exit" }, UILabel.VisibleTexts());
		Play.Press("Language");
		Assert.Contains("French", UILabel.VisibleTexts());
		Play.Press("French");
		Assert.Equal(new[] { "Language:", "Jouer", "Course rapide", "Options", "Quitter" }, UILabel.VisibleTexts());
		// The chosen language is saved in PlayerPrefs under "Language".
		Assert.Equal("French", PlayerPrefs.GetString("Language"));

		Engine.LoadScene("LanguageSelection");
		Engine.RunFrame();
		Assert.Equal("French", Localization.instance.currentLanguage);
		// After a reload the saved language is applied before labels are read.
		Assert.Equal("Jouer", Get<UILabel>("Play").text);
	}

	[Theory]
	[InlineData("OK", "OK")]
	[InlineData("Cancel", "Cancel")]
	[InlineData("Cover", "Cancel")]
	public void PopupAnswersFadesAndGoes(string button, string answer)
	{
		Play.Scene("UIPopup");
		Engine.RunFrame();
		Assert.Equal(new[] { "Quit the race?", "Yes", "No" }, UILabel.VisibleTexts());
		Play.Press(button);
		// The popup takes only its first answer; the later press while fading adds nothing to the
		// log.
		Play.Press("OK");	// a second tap while it fades: no second answer
		Assert.Equal(new[] { "popup answered " + answer }, log);
		Engine.Run(0.25f);
		float alpha = Get<UILabel>("Content").alpha;
		// A quarter second into the fade the content is partly transparent, and the popup is
		// removed by 0.55 s.
		Assert.InRange(alpha, 0.05f, 0.95f);
		Engine.Run(0.3f);
		Assert.Null(GameObject.Find("Popup"));
	}

	[Fact]
	public void ChatColourEquipmentAndMenuButton()
	{
		Play.Scene("ChatInput");
		Engine.RunFrame();
		InvEquipment equipment = Get<InvEquipment>("Player");
		Assert.Equal("Sword", Assert.Single(equipment.equippedItems).baseItem.name);
		Assert.Contains("Warning: No item by index of 3", log);
		// After start, EquipItems is no longer on Player, while index 3 only produced a warning.
		Assert.Null(Get<EquipItems>("Player"));

		Engine.PressKey(KeyCode.Return);
		Engine.Run(0.1f);
		Engine.TypeText("[FF0000]hi[-] all");
		Engine.RunFrame();
		Assert.Equal("[FF0000]hi[-] all", Get<UIInput>("Input").text);
		Engine.PressKey(KeyCode.Return);
		Engine.Run(0.1f);
		Assert.Equal("hi all", Get<UILabel>("Chat Text").text);
		// Colour tags stay in the input but are stripped from the posted chat line, and the input
		// is then cleared.
		Assert.Equal("", Get<UIInput>("Input").text);

		Play.Press("Colour");
		Play.Press("Red");
		Assert.Equal(Color.red, Get<UILabel>("Swatch").color);

		for (int i = 0; i < 5; i++)
			Play.Press("Equip");
		foreach (InvGameItem item in equipment.equippedItems)
			Assert.InRange(item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);

		Play.Press("Menu");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void WindowYawsTiltsAndIsFollowedAndFaded()
	{
		// The Quality button changes a global setting, so the level is restored in finally
		// whatever the test does.
		QualityLevel quality = QualitySettings.currentLevel;
		try
		{
			Play.Scene("WindowDragTilt");
			Engine.Run(0.5f);
			Assert.Equal(400f, GameObject.Find("UI Camera").camera.orthographicSize);
			Transform window = GameObject.Find("Window").transform, frame = GameObject.Find("Frame").transform;
			Transform follower = GameObject.Find("Follower").transform;
			// The spinner turns 36 degrees a second, so 18 after half a second.
			Assert.InRange(GameObject.Find("Spinner").transform.eulerAngles.y, 17.5f, 18.5f); // 36° a second

			Play.Press("Move");
			Assert.InRange(window.localEulerAngles.y, 3f, 3.2f); // a window right of centre turns toward it
			Assert.InRange(frame.localEulerAngles.z, 355f, 357f); // tilted by the move
			Assert.InRange(follower.position.x, 16f, 17.5f); // a sixth of the way after one frame
			Engine.Run(1f);
			// DeltaAngle maps angles such as 359.99 to -0.01, so the tilt has settled back to 0.
			Assert.InRange(Mathf.DeltaAngle(0f, frame.localEulerAngles.z), -0.01f, 0.01f);
			Assert.InRange(follower.position.x, 99.9f, 100.1f);
			Assert.InRange(GameObject.Find("Eye").transform.eulerAngles.y, 44.5f, 45.5f);

			Play.Press("Drag");
			// Dragging leaves the wheel at 340, that is -20 degrees.
			Assert.InRange(GameObject.Find("Wheel").transform.localEulerAngles.y, 339.9f, 340.1f);

			Play.Press("Hide");
			Assert.False(GameObject.Find("Panel").transform.GetChild(0).gameObject.activeSelf);
			Play.Press("Show");
			Assert.Contains("Window", UILabel.VisibleTexts());
			// Showing the window again re-enables its close box collider.
			Assert.True(GameObject.Find("Close Box").collider.enabled);

			Play.Press("Quality");
			Assert.Equal(500, Shader.globalMaximumLOD);
		}
		finally
		{
			QualitySettings.currentLevel = quality;
		}
	}

	[Fact]
	public void FontWrapsWithGlyphsKerningAndSymbolsAndTypewriterTypes()
	{
		Play.Scene("BMFont");
		Engine.RunFrame();
		Assert.Equal("AVAVAV fits\n:) but\nWWWWWWWWWW\nWW is cut", UILabel.VisibleTexts()[0]);
		// The typewriter shows one character on the first frame and "Hi." after a quarter second.
		Assert.Equal("H", Get<UILabel>("Story").text);
		Engine.Run(0.25f);
		Assert.Equal("Hi.", Get<UILabel>("Story").text);
		Engine.Run(0.3f);
		Assert.Equal("Hi.", Get<UILabel>("Story").text); // four times as long after a full stop
		Engine.Run(1f);
		Assert.Equal("Hi. Bye!", Get<UILabel>("Story").text);
		// When the text is complete the effect removes itself from the label.
		Assert.Null(Get<TypewriterEffect>("Story"));
	}

	[Fact]
	public void BMFontGlyphsKerningSymbolsAndTrim()
	{
		BMFont bm = new BMFont();
		Assert.False(bm.isValid);
		Assert.Null(bm.GetGlyph('A'));
		// Passing true creates the glyph and caches it, so a later lookup returns the same object.
		BMGlyph v = bm.GetGlyph('V', true);
		Assert.Same(v, bm.GetGlyph('V'));
		v.SetKerning('A', -3);
		// Setting the same pair again replaces the amount; a pair never set reads 0.
		v.SetKerning('A', -2);
		Assert.Equal(-2, v.GetKerning('A'));
		Assert.Equal(0, v.GetKerning('T'));

		bm.GetSymbol(":", true);
		BMSymbol smile = bm.GetSymbol(":)", true);
		Assert.Same(smile, bm.GetSymbol(":)", false));
		// Symbols are tried in list order, so ":" listed first wins at offset 1 over ":)".
		Assert.Equal(":", bm.MatchSymbol("a:)", 1, 3).sequence); // the earlier symbol wins
		bm.symbols.RemoveAt(0);
		// At offset 2 only ")" remains, which matches no symbol.
		Assert.Null(bm.MatchSymbol("a:)", 2, 3));
		Assert.Same(smile, bm.MatchSymbol("a:)", 1, 3));

		v.x = 2; v.y = 120; v.width = 10; v.height = 16; v.offsetX = 1;
		// The glyph spans x 2..12 and y 120..136; cutting at x 5 removes 3, giving x 5, width 7
		// and offsetX 4, and the limit at 128 leaves height 8.
		bm.Trim(5, 0, 128, 128);
		Assert.Equal(new[] { 5, 7, 4, 8 }, new[] { v.x, v.width, v.offsetX, v.height });

		bm.Clear();
		Assert.Equal(0, bm.glyphCount);
		// Clear removes the glyphs but keeps the one remaining symbol.
		Assert.Single(bm.symbols);
	}

	// ---- rules and error paths ----

	[Fact]
	public void TweenBeginRestartsFromTheCurrentValueAndHandlesMissingTargets()
	{
		Play.Scene("TweenPosition");
		GameObject go = new GameObject("Box");
		go.transform.localPosition = new Vector3(10f, 0f, 0f);
		TweenPosition tp = TweenPosition.Begin(go, 1f, new Vector3(20f, 0f, 0f));
		Engine.Run(1.1f);
		Assert.Equal(20f, go.transform.localPosition.x, 3);
		// A second Begin on the same object reuses the tween and restarts it from the current
		// position, 20.
		Assert.Same(tp, TweenPosition.Begin(go, 1f, Vector3.zero));
		Assert.Equal(new Vector3(20f, 0f, 0f), tp.from);

		TweenScale ts = TweenScale.Begin(go, 1f, Vector3.one * 2f);
		ts.updateTable = true;
		Engine.RunFrame();
		Assert.False(ts.updateTable); // no table above it

		// Without an AudioSource the tween logs an error and disables itself, then Begin throws
		// when it reads the missing source.
		Assert.Throws<NullReferenceException>(() => TweenVolume.Begin(new GameObject("Mute"), 1f, 0f));
		Assert.StartsWith("Error: ", Assert.Single(log)); // no audio source: logged, disabled, then nothing to read
		Assert.False(GameObject.Find("Mute").GetComponent<TweenVolume>().enabled);

		// A zero-length tween to this dark colour ends within one frame, switching the light off
		// and disabling itself.
		TweenColor tc = TweenColor.Begin(GameObject.Find("Lamp"), 0f, new Color(0.005f, 0f, 0f));
		Engine.RunFrame();
		Assert.False(GameObject.Find("Lamp").light.enabled);
		Assert.False(tc.enabled);
	}

	/// <summary>
	/// Receiver counts the finish callbacks that ActiveAnimation calls by name.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public int calls;
		void Done(ActiveAnimation aa) { calls++; }
	}

	[Fact]
	public void ActiveAnimationConditionsAndFinishMessage()
	{
		Play.Scene("ActiveAnimation");
		GameObject go = new GameObject("Door");
		Animation anim = go.AddComponent<Animation>();
		anim.AddState("Swing", 0.5f);
		Receiver receiver = go.AddComponent<Receiver>();
		// DisableAfterForward deactivates the object and disables the component when the forward
		// play ends.
		ActiveAnimation aa = ActiveAnimation.Play(anim, "Swing", Direction.Forward, EnableCondition.DoNothing, DisableCondition.DisableAfterForward);
		aa.eventReceiver = go;
		aa.callWhenFinished = "Done";
		Engine.Run(1f);
		Assert.Equal(1, receiver.calls);
		Assert.False(go.activeSelf);
		Assert.False(aa.enabled);
		// With DoNothing, playing on the inactive object returns null.
		Assert.Null(ActiveAnimation.Play(anim, "Swing", Direction.Reverse, EnableCondition.DoNothing, DisableCondition.DoNotDisable));

		// EnableThenPlay reactivates the object and replays from time 0.
		ActiveAnimation.Play(anim, "Swing", Direction.Forward, EnableCondition.EnableThenPlay, DisableCondition.DisableAfterReverse);
		Assert.True(go.activeSelf);
		Assert.Equal(0f, anim["Swing"].time); // replays from the start
		Engine.Run(0.6f);
		Assert.True(go.activeSelf);
		Assert.Equal(1, receiver.calls); // callbacks are cleared by each Play
	}

	[Fact]
	public void LocalizationKeysSpritesAndUnknownLanguages()
	{
		Play.Scene("LanguageSelection");
		GameObject flag = new GameObject("Flag");
		UISprite sprite = flag.AddComponent<UISprite>();
		flag.AddComponent<UILocalize>().key = "FLAG_SPRITE";
		UILabel noKey = new GameObject("MAIN_MENU_CREDITS").AddComponent<UILabel>();
		noKey.gameObject.AddComponent<UILocalize>();
		Engine.RunFrame();
		// A key with no text is kept, here as the sprite name.
		Assert.Equal("FLAG_SPRITE", sprite.spriteName); // a key with no text is kept
		Assert.Equal("Credits", noKey.text); // no key and no text: the object's name is the key

		Localization loc = Localization.instance;
		loc.currentLanguage = "German";
		// An unknown language falls back to English.
		Assert.Equal("English", loc.currentLanguage);
		loc.currentLanguage = "French";
		Assert.Equal("Crédits", noKey.text);
		Assert.Equal("Course rapide", Get<UILabel>("Quick Race").text); // its first text stays its key
	}

	[Fact]
	public void ByteReaderReadsKeyValueLines()
	{
		// Spaces around keys and values are trimmed, blank lines and lines without "=" are
		// skipped, the first "=" splits, an empty key is dropped, a later A overwrites the earlier
		// one, and the last line needs no newline.
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes("A = 1\r\n\r\nB=x=y\nno pair\n=empty\nA = 2\nLAST=end");
		Dictionary<string, string> dict = new ByteReader(bytes).ReadDictionary();
		Assert.Equal(new Dictionary<string, string> { { "A", "2" }, { "B", "x=y" }, { "LAST", "end" } }, dict);
	}

	[Fact]
	public void PopupCoverRulesAndMissingDelegate()
	{
		Play.Scene("UIPopup");
		UIPopup popup = Get<UIPopup>("Popup");
		popup.autoClose = false;
		Engine.RunFrame();
		Play.Press("Cover");
		// With autoClose off, pressing the cover gives no answer.
		Assert.Empty(log);

		popup.autoClose = true;
		popup.CancelButton = null;
		Play.Press("Cover");
		// Without a Cancel button, the cover answers OK instead.
		Assert.Equal("popup answered OK", Assert.Single(log));

		Play.Scene("UIPopup");
		Get<UIPopup>("Popup").SetClickDelegate(null);
		Engine.RunFrame();
		log.Clear();
		Play.Press("OK");
		// With no click delegate, pressing OK logs one warning.
		Assert.StartsWith("Warning: ", Assert.Single(log));
	}

	[Fact]
	public void PanelAlphaScalesWidgetsAndNeedsSome()
	{
		Play.Scene("WindowDragTilt");
		UILabel title = Get<UILabel>("Window Title");
		title.alpha = 0.8f;
		Engine.RunFrame();
		UIPanelAlpha panel = Get<UIPanelAlpha>("Panel");
		panel.alpha = 0.5f;
		Engine.RunFrame();
		// The panel's 0.5 multiplies the label's 0.8, giving 0.4, and the close box collider is
		// switched off.
		Assert.Equal(0.4f, title.alpha, 3);
		Assert.False(Get<BoxCollider>("Close Box").enabled);
		Assert.Equal(1, panel.state);

		UIPanelAlpha empty = new GameObject("Empty").AddComponent<UIPanelAlpha>();
		Engine.RunFrame();
		// A panel with no widgets under it logs an error and disables itself.
		Assert.StartsWith("Error: ", Assert.Single(log));
		Assert.False(empty.enabled);
	}

	[Fact]
	public void UINodeReportsEachChangeOnce()
	{
		Play.Scene("WindowDragTilt");
		Engine.RunFrame();
		Transform t = GameObject.Find("Window Title").transform;
		UINode node = new UINode(t) { widget = t.GetComponent<UILabel>() };
		// Each change is reported once; the next call with nothing new returns false.
		Assert.True(node.HasChanged()); // first look: now active
		Assert.False(node.HasChanged());
		t.localPosition = Vector3.one;
		Assert.True(node.HasChanged());
		Assert.False(node.HasChanged());
		node.widget.alpha = 0f;
		Assert.True(node.HasChanged());
		t.localPosition = Vector3.zero;
		// Once alpha is 0 the node counts as hidden, so moves are not reported.
		Assert.False(node.HasChanged()); // hidden: moves are not reported
	}

	[Fact]
	public void LagFollowsGameTimeOnlyWhenAskedAndSpinUsesTheRigidbody()
	{
		Play.Scene("WindowDragTilt");
		Transform window = GameObject.Find("Window").transform;
		GameObject slow = new GameObject("Slow");
		slow.transform.parent = window;
		// With ChangeWithTimescale set, the lag follows game time and stays put while timeScale is
		// 0, while Follower keeps real time.
		slow.AddComponent<LagPosition>().ChangeWithTimescale = true;
		GameObject body = new GameObject("Body");
		body.AddComponent<Rigidbody>().useGravity = false;
		body.AddComponent<Spin>();
		Engine.RunFrame();

		Time.timeScale = 0f;
		window.position = new Vector3(100f, 0f, 0f);
		Engine.Run(0.5f);
		Assert.Equal(0f, slow.transform.position.x, 3);
		Assert.InRange(GameObject.Find("Follower").transform.position.x, 99f, 100f);
		Time.timeScale = 1f;
		Engine.Run(1f);
		Assert.InRange(slow.transform.position.x, 99f, 100f);
		// Spin turns the rigidbody about 36 degrees in one second.
		Assert.InRange(body.transform.eulerAngles.y, 35f, 37f);
	}

	[Fact]
	public void ChatIgnoresEmptyMessagesAndEquipNeedsEquipment()
	{
		Play.Scene("ChatInput");
		Engine.RunFrame();
		Get<UIInput>("Input").selected = true;
		Engine.TypeText("[00FF00]");
		Engine.RunFrame();
		Engine.PressKey(KeyCode.Return);
		Engine.RunFrame();
		// A message made only of colour tags is empty once stripped, so it is not posted and the
		// input stays selected.
		Assert.Equal("", Get<UILabel>("Chat Text").text);
		Assert.True(Get<UIInput>("Input").selected);

		Get<EquipRandomItem>("Equip").equipment = null;
		Play.Press("Equip");
		// With no equipment set, Equip adds nothing to the single item.
		Assert.Single(Get<InvEquipment>("Player").equippedItems);

		Get<LoadLevelOnClick>("Menu").levelName = "";
		Play.Press("Menu");
		// An empty level name loads nothing, so the scene stays ChatInput.
		Assert.Equal("ChatInput", Application.loadedLevelName);
	}
}
