using UnityEngine;
using UnityEngine.UI;

public class Resume : MonoBehaviour {

	public void resume()
	{

		// Needs an active RCCCanvas; children 8, 9 and 11 are picked by sibling order.
		GameObject topPanel = GameObject.Find("RCCCanvas").transform.GetChild(8).gameObject;
		topPanel.SetActive (false);
		GameObject pausePanel = GameObject.Find ("RCCCanvas").transform.GetChild (9).gameObject;
		pausePanel.SetActive (true);

		GameObject app = GameObject.Find ("RCCCanvas").transform.GetChild (11).gameObject;
		app.SetActive (true);
		Time.timeScale = 1;
	}
}
