/*
 * Sets the "opt" Animator flag on each direct child at startup.
 */
using UnityEngine;

public class Optimization : MonoBehaviour {


	// Use this for initialization
	void Start () {
        foreach (Transform child in transform)
        {
            child.GetComponent<Animator>().SetBool("opt", true);
        }
	}
}
