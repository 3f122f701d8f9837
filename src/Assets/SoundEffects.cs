/*
 * Plays named game sound clips on the attached AudioSource, one public method per clip, each at
 * full volume scale.
 */
using UnityEngine;

public class SoundEffects : MonoBehaviour {

    public AudioClip dayOver;
    public AudioClip error;
    public AudioClip theyBuy;
    public AudioClip youBuy;
    public AudioClip click1;
    public AudioClip click2;

    /// <summary>
    /// Static mute flags are shared by all instances and persist across scene loads.
    /// </summary>
    public static bool muted = false;
    public static bool mutedMusic;

	// Use this for initialization
	void Start () {
	
	}
	
    public void SoundDayOver()
    {
        // PlayOneShot lets clips overlap instead of replacing the source's current clip.
        GetComponent<AudioSource>().PlayOneShot(dayOver, 1);
    }
    public void SoundError()
    {
        GetComponent<AudioSource>().PlayOneShot(error, 1);
    }
    public void SoundTheyBuy()
    {
        GetComponent<AudioSource>().PlayOneShot(theyBuy, 1);
    }
    public void SoundYouBuy()
    {
        GetComponent<AudioSource>().PlayOneShot(youBuy, 1);
    }
    public void SoundClick1()
    {
        GetComponent<AudioSource>().PlayOneShot(click1, 1);
    }
    public void SoundClick2()
    {
        GetComponent<AudioSource>().PlayOneShot(click2, 1);
    }
}
