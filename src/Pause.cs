/*
 * Shows the pause child of RCCCanvas, hides two sibling children, sets time scale to zero, then
 * calls the HEYZAPADS singleton.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Pause : MonoBehaviour {
    public void PausePanel()
    {
        // Children are picked by index, so reordering the canvas hierarchy changes which objects
        // get toggled.
        GameObject PausePanel = GameObject.Find("RCCCanvas").transform.GetChild(8).gameObject;
        PausePanel.SetActive(true);
        GameObject Missions = GameObject.Find("RCCCanvas").transform.GetChild(9).gameObject;
        Missions.SetActive(false);
        GameObject AdPanel = GameObject.Find("RCCCanvas").transform.GetChild(11).gameObject;
        AdPanel.SetActive(false);
        Time.timeScale = 0;
        HEYZAPADS.Instance._ADShowHeyzapinteritilail();
    }
}
