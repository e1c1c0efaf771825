// Stand-in for the ad and cross-promotion SDK's configuration: runActions only says what it was asked.
using UnityEngine;

/// <summary>The SDK's scene object; mee is set in Awake.</summary>
public class gameConfigs : MonoBehaviour
{
    public const string MENU_page = "menu";
    public static gameConfigs mee;
    void Awake() => mee = this;
    public void runActions(string page, int n) => System.Console.WriteLine("gameConfigs.runActions: " + page + " " + n);
}
