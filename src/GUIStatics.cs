/*
 * Static immediate-mode GUI helpers, so like any GUI call they belong in OnGUI and must be drawn
 * again every frame. Button helpers return true only in the frame of the click, and popups report
 * through an out string that stays empty unless a button was pressed. The three-button popup
 * scales its fixed layout by Game.scales, while the other popups use unscaled pixels centred on
 * the screen.
 */
using UnityEngine;

public class GUIStatics : MonoBehaviour{



	public static void DrawGUIThreeButtonsPopup( string content, string contentResult, string highscore, string highscoreResult, out string result, Texture backgroundTexture, Texture buttonTexture1, Texture buttonTexture2, Texture buttonTexture3 ) {
		DrawGUIBox( new Rect(0,0,Screen.width * Game.scales,Screen.height * Game.scales), string.Empty);
		// If more than one button reports a click in a frame, the later button's name wins.
		result = string.Empty;

		GUI.Box( new Rect( 45f * Game.scales, 125f * Game.scales, 230f * Game.scales, 230f * Game.scales ), backgroundTexture, GUIStyle.none);
		
		GUI.Box( new Rect( 50f * Game.scales, 95f * Game.scales, 220f * Game.scales, 80f * Game.scales ), content, GUIStyle.none );
		
	
		GUI.Box( new Rect( 50f * Game.scales, 120f * Game.scales, 220f * Game.scales, 80f * Game.scales ), contentResult, GUIStyle.none );

		GUI.Box( new Rect( 50f * Game.scales, 145f * Game.scales, 220f * Game.scales, 80f * Game.scales ), highscore, GUIStyle.none );


		GUI.Box( new Rect( 50f * Game.scales, 170f * Game.scales, 220f * Game.scales, 80f * Game.scales ), highscoreResult, GUIStyle.none );
		
		if( DrawGUIButton( new Rect(30f * Game.scales,250f * Game.scales,84f* Game.scales,84f* Game.scales),buttonTexture1) ) {
			result = "button1";
		}
		
		if( DrawGUIButton( new Rect(117f* Game.scales,250f* Game.scales,84f* Game.scales,84f* Game.scales),buttonTexture2) ) {
			result = "button2";
		}

		if( DrawGUIButton( new Rect(204f* Game.scales,250f* Game.scales,84f* Game.scales,84f* Game.scales),buttonTexture3) ) {
			result = "button3";
		}
	}

	public static bool DrawGUIButton( Rect rect, string buttonContent ) {
		return GUI.Button( rect, buttonContent );
	}

	/// <summary>
	/// The texture is only drawn; an invisible button over the same rectangle takes the click.
	/// </summary>
	public static bool DrawGUIButton( Rect rect, Texture texture) {
		GUI.DrawTexture(rect,texture);
		return GUI.Button(rect,string.Empty, GUIStyle.none);
	}

	public static bool DrawGUIButton( Rect rect, string buttonContent, Texture texture) {
		GUI.DrawTexture(rect,texture);
		GUIStyle style = GUIStyle.none;
		style.alignment = TextAnchor.MiddleCenter;
		style.fontSize = 30;

		// Rich-text markup renders the caption in white.
		return GUI.Button(rect,"<color=#ffffff>"+buttonContent+"</color>",style);
	}

	public static bool DrawGUIButtonWithLabel( Rect rect, string buttonContent, string label )
	{
		bool isPressed = GUI.Button( rect, new GUIContent( buttonContent, buttonContent ) );
		
		// The tooltip is the button's own text and is reported while the pointer is over it, so
		// the label box appears 115 pixels to the right of the button only on hover.
		if (GUI.tooltip == buttonContent)
			GUI.Box( new Rect( rect.x + 115, rect.y, 150, 40 ), label );
		
		return isPressed;

    }

	public static void DrawGUILabel( Rect rect, string label )
	{
		GUI.Label( rect, label );

    }

    public static void DrawGUIBox(Rect rect, string boxContent)
	{
		// An empty string draws an empty box through GUIContent.none.
		if(boxContent.Length > 0)
			GUI.Box(rect, boxContent );
		else
			GUI.Box( rect, GUIContent.none );

    }

	public static void DrawGUIBox(Rect rect, Texture texture)
	{
		GUI.Box(rect, texture, GUIStyle.none );	
	}


	public static void DrawGUIBox(Rect rect, string boxContent, Texture texture)
	{
		GUI.Box(rect, texture, GUIStyle.none );	
		if(boxContent.Length > 0)
			GUI.Box(rect, boxContent, GUIStyle.none );
		else
			GUI.Box( rect, GUIContent.none, GUIStyle.none );
		
	}


	public static void ChangeGUISkin( GUISkin skin )
	{
		GUI.skin = skin;
    }


	public static bool DrawGUIButtonTransparent( Rect rect )
	{
		return GUI.Button( rect, string.Empty,GUIStyle.none );
	}


	public static bool DrawGUIRepeatButtonTransparent( Rect rect )
	{
		// Unlike Button, RepeatButton returns true in every frame the button is held down.
		return GUI.RepeatButton( rect, string.Empty, GUIStyle.none );

	}

    public static void DrawGUIYesNoPopup(string content, out string result)
    {
        // The result is "No" or "Yes", matching the button texts, or empty if neither was pressed.
        DrawGUITwoButtonPopup(content.Length > 0 ? content : "Are you sure?", out result, "No", "Yes");
    }

    public static void DrawGUITwoButtonPopup(string content, out string result, string content1, string content2)
    {
        result = string.Empty;
        DrawGUIBox(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        // The 180 by 160 box spans 90 pixels either side of the centre, so the buttons at centre
        // −85 and +5, each 80 wide, sit inside it.
        DrawGUIBox(new Rect(Screen.width / 2 - 90, Screen.height / 2 - 80f, 180, 160), content);
        
        if (DrawGUIButton(new Rect((Screen.width / 2) - 85, Screen.height / 2 + 30f, 80, 40), content1))
        {
            result = content1;
        }
        if (DrawGUIButton(new Rect((Screen.width / 2) + 5, Screen.height / 2 + 30f, 80, 40), content2))
        {
            result = content2;
        }
    }

    /// <summary>
    /// Draws an OK popup and returns whether its button was pressed.
    /// </summary>
    public static bool DrawGUIOKPopup(string content, Texture backgroundTexture, Texture buttonTexture)
    {
        DrawGUIBox(new Rect(0, 0, Screen.width, Screen.height), backgroundTexture);
        DrawGUIBox(new Rect(Screen.width / 2 - 60, Screen.height / 2 - 80f, 120, 160), content.Length > 0 ? content : "Information");
        // The button is a texture with an invisible button over it, 50 by 40 and centred under the
        // message box.
        return DrawGUIButton(new Rect((Screen.width / 2) - 25, Screen.height / 2 + 30f, 50, 40), buttonTexture);
    }

    public static bool DrawGUIOKPopup(string content)
    {
        DrawGUIBox(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        DrawGUIBox(new Rect(Screen.width / 2 - 60, Screen.height / 2 - 80f, 120, 160), content.Length > 0 ? content : "Information");
        return DrawGUIButton(new Rect((Screen.width / 2) - 25, Screen.height / 2 + 30f, 50, 40), "Ok");
    }

    public static void Print(object content)
    {
        Debug.Log(content);
    }

    public static string DrawGUITextField(Rect rect, string text, int limit)
    {
        // Returns the edited text, held to at most limit characters.
        return GUI.TextField(rect, text, limit);
    }
}
