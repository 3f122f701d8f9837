/*
 * Re-enables the logo object held in the static spilLogo when a scene starts; nothing happens
 * while it is null.
 */
using UnityEngine;

public class SoundCreate : MonoBehaviour {
	public GameObject soundObject;
	public static bool created = false;
	private GameObject sounds;
	public static GameObject spilLogo;
	
	void Start () {
		if (spilLogo != null)
			spilLogo.SetActive(true);
	}
	
	void Update () {
	}
}
