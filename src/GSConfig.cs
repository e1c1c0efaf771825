using Prime31;
/// <summary>
/// Opens the game services' achievements and leaderboards screens.
/// </summary>
public static class GSConfig
{
    public static void ShowAchievements() => PlayGameServices.showAchievements();
    public static void ShowLeaderBoard() => PlayGameServices.showLeaderboards();
}
