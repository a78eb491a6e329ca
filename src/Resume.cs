/*
 * Leaves the pause state by hiding the pause panel, showing the missions and ad panels, and
 * restoring normal game time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resume : MonoBehaviour {

	public void resume()
	{

		// Panels are picked by child position 8, 9 and 11 under RCCCanvas, so reordering its
		// children changes which panels toggle.
		GameObject pausePanel = GameObject.Find("RCCCanvas").transform.GetChild(8).gameObject;
		pausePanel.SetActive (false);
		GameObject missions = GameObject.Find ("RCCCanvas").transform.GetChild (9).gameObject;
		missions.SetActive (true);

		GameObject adPanel = GameObject.Find ("RCCCanvas").transform.GetChild (11).gameObject;
		adPanel.SetActive (true);
		// A timeScale of 1 restarts time-scaled updates.
		Time.timeScale = 1;
	}
}
