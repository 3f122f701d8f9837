// Stand-in for the Spil Games portal SDK (the publisher's ad and "more games" service):
// it only prints one line saying what the portal would show.
using UnityEngine;

public class SpilGamesAPI : MonoBehaviour {

	public void ShowSpilAd () {
		print("portal: ad break");
	}

	public void ShowSpilMoreGames () {
		print("portal: more games");
	}
}
