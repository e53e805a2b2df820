using UnityEngine;

public static class GameStatics {
	
	public enum SurfaceColourEnum {Colour1, Colour2, Colour3}; //Number of colours active
	/// <summary>
	/// Index order matches SurfaceColourMods, SurfaceColourCol and DefenseSurfaceGlow, so keep all
	/// five arrays aligned.
	/// </summary>
	public static string[] SurfaceColourTag = {"Colour1","Colour2","Colour3","Colour4","Colour5"}; //Tags of colours.
	/// <summary>
	/// Each name is prefixed with "Button" when the menu textures are loaded.
	/// </summary>
	public static string[] GameGUITexes_Menu = {"_Play","_Options","_Credits","_Leaderboards"};//Buttons in gui names
	public static string[] SurfaceColourMods = {"_Red","_Green","_Blue","_Yellow","_Violet"}; //Colour particles used in appClose and src particle
	public static Color[] SurfaceColourCol = {Color.red, Color.green, Color.cyan, Color.yellow, Color.magenta}; // Colours of particles used in appclos and src particle
	public static string[] DefenseSurfaceGlow = {"Panel_Glow_Red","Panel_Glow_Green","Panel_Glow_Blue","Panel_Glow_Yellow","Panel_Glow_Violet"}; //Colour sides of the panel
	/// <summary>
	/// Indices 0 to 3 are used by fixed position in GameGUI_Game. Colour swatches start at 4 in
	/// colour order, so insert new entries only at the end.
	/// </summary>
	public static string[] GameGUIGameMenuElements = {"Button_Left_Core","Button_Right_Core","Button_Left_Circle","Color_Hunter","Color_Red","Color_Green","Color_Blue", "Color_Yellow", "Color_Violet"};
	public static float TimeToNextColour = 20;
	public static float TimeToNextWaveModifier = 9;
}
