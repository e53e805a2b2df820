/*
 * Base for the screen GUIs that Game draws each OnGUI pass and forwards the back key to. Each
 * subclass replaces itself by calling Game.SetGUI.
 */
using UnityEngine;

public abstract class GameGUI 
{
	public abstract void DrawGUI(Game game);
	public abstract void UsedBackButton(Game game);

	/// <summary>
	/// Reports each achievement from the saved preferences: 100 percent when its threshold is met
	/// and 0 otherwise. For example, a stored best of 25 completes the 5 and 20 score achievements
	/// but not the 40 one. Thresholds compare the raw stored score, not the tenfold value shown on
	/// screen. Callers only get here once the local user is authenticated, and the results are
	/// ignored.
	/// </summary>
	protected void ReportAchievements()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_SCORE_5", Game.playerPreferences.GetScore() >= 5 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_SCORE_20", Game.playerPreferences.GetScore() >= 20 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_SCORE_40", Game.playerPreferences.GetScore() >= 40 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_SCORE_100", Game.playerPreferences.GetScore() >= 100 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_SCORE_1000", Game.playerPreferences.GetScore() >= 1000 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_DEATHS_20", Game.playerPreferences.GetDeaths() >= 20 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_DEATHS_200", Game.playerPreferences.GetDeaths() >= 200 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_SOCIAL", Game.playerPreferences.GetFBandTwitter() ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_PLAYS_1", Game.playerPreferences.GetPlays() >= 1 ? 100.0 : 0.0, (bool success2) => 
		                      {});
		Social.ReportProgress("ACHIEVEMENT_ID_PLAYS_100", Game.playerPreferences.GetPlays() >= 100 ? 100.0 : 0.0, (bool success2) => 
		                      {});
	}
}
