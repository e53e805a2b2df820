// The project's own Play Games ids, as Unity projects keep them.
public static class GPGSIds
{
	public const string leaderboard_highscore = "LEADERBOARD_ID_HIGHSCORE";
}
