using UnityEngine;
/// <summary>
/// Plays the menu music and the button click; Static is the scene's instance, set in Awake.
/// </summary>
public class SoundController : MonoBehaviour
{
    public static SoundController Static;
    public AudioSource MenuSound;
    public AudioSource ButtonSound1;
    void Awake() => Static = this;
    public void PlayMenuSoundFun() => MenuSound.Play();
    public void ButtonSound1Fun() => ButtonSound1.Play();
}
