// Stand-in for the game-services sign-in SDK: each call only says what it was asked.
using static System.Console;

namespace Prime31
{
    /// <summary>Sign-in and the achievements and leaderboards screens.</summary>
    public static class PlayGameServices
    {
        public static void authenticate() => WriteLine("PlayGameServices.authenticate");
        public static void showAchievements() => WriteLine("PlayGameServices.showAchievements");
        public static void showLeaderboards() => WriteLine("PlayGameServices.showLeaderboards");
    }
}
