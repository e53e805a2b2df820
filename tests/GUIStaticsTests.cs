/*
 * Checks the GUIStatics helpers by drawing each one alone. Show resets the engine, adds a Dialog
 * whose OnGUI runs the test's lambda in every GUI event, replays the input commands and returns
 * the screen text. A helper draws and answers once per event, so the lambdas gather results across
 * events with += and |=. The last checks, on the skin and on printing, need no dialog.
 */
using System;
using UnityEngine;
using Xunit;

public class GUIStaticsTests : GameTest
{
	/// <summary>
	/// Draws whatever the test gives it, in every GUI event.
	/// </summary>
	public class Dialog : MonoBehaviour
	{
		public Action Draw;

		void OnGUI()
		{
			Draw();
		}
	}

	/// <summary>
	/// Engine.Reset clears the scene that Start built, so the screen holds only this dialog; the
	/// final 0.1 second wait lets GUI events run after the last command.
	/// </summary>
	static string Show(Action draw, params string[] commands)
	{
		Engine.Reset();
		new GameObject("Dialog").AddComponent<Dialog>().Draw = draw;
		Engine.Begin();
		Do(commands);
		Do("wait 0.1");
		return Screen();
	}

	[Fact]
	public void HelpersDrawAndAnswerAsTheirCommentsSay()
	{
		Start();
		string answer = "";
		string screen = Show(() => { GUIStatics.DrawGUIYesNoPopup("", out string result); answer += result; }, "tap 730 1060");
		Assert.Contains("Box 230,400 180x160 Are you sure?", screen);
		Assert.Contains("Button 235,510 80x40 No", screen);
		Assert.Equal("Yes", answer);

		bool ok = false;
		screen = Show(() => ok |= GUIStatics.DrawGUIOKPopup(""), "tap 640 1060");
		Assert.Contains("Box 260,400 120x160 Information", screen);
		Assert.True(ok);

		Texture2D background = new Texture2D { name = "Back" }, button = new Texture2D { name = "Ok" };
		ok = false;
		screen = Show(() => ok |= GUIStatics.DrawGUIOKPopup("Done", background, button), "tap 640 1060");
		Assert.Contains("Box 0,0 640x960 Back", screen);
		Assert.Contains("Texture 295,510 50x40 Ok", screen);
		Assert.True(ok);

		screen = Show(() => GUIStatics.DrawGUIButtonWithLabel(new Rect(100, 100, 100, 40), "Hi", "Hello"));
		Assert.DoesNotContain("Hello", screen);
		screen = Show(() => GUIStatics.DrawGUIButtonWithLabel(new Rect(100, 100, 100, 40), "Hi", "Hello"), "tap 300 240");
		Assert.Contains("Box 215,100 150x40 Hello", screen);

		string text = "";
		screen = Show(() => text = GUIStatics.DrawGUITextField(new Rect(0, 0, 200, 30), "abcdef", 4));
		Assert.Contains("TextField 0,0 200x30 abcd", screen);
		Assert.Equal("abcd", text);

		GUISkin skin = new GUISkin();
		GUIStatics.ChangeGUISkin(skin);
		Assert.Same(skin, GUI.skin);
		// Emptying the log first leaves only what Print writes.
		Output();
		GUIStatics.Print("printed");
		Assert.Equal("printed\n", Output());
	}
}
