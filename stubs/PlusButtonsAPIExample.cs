// Stand-in for the cross-promotion SDK's plus buttons: shows and hides their scene object.
using UnityEngine;

/// <summary>The plus buttons; mee is set in Awake.</summary>
public class PlusButtonsAPIExample : MonoBehaviour
{
    public static PlusButtonsAPIExample mee;
    public GameObject PlusButtons;
    void Awake() => mee = this;
    public void ShoweButtons() => PlusButtons.SetActive(true);
    public void HideButtons() => PlusButtons.SetActive(false);
}
