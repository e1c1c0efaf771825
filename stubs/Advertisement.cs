// Stand-in for the ad SDK: Initialize only marks it initialized and says so.
namespace UnityEngine.Advertisements
{
    /// <summary>The ad service.</summary>
    public static class Advertisement
    {
        public static bool isInitialized;

        public static void Initialize(string gameId)
        {
            isInitialized = true;
            System.Console.WriteLine("Advertisement.Initialize: " + gameId);
        }
    }
}
