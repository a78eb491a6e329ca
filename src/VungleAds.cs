using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class VungleAds : MonoBehaviour
{
    //Variables declared
    public string androidAppID = "YOUR_ANDROID_APP_ID";//Replace your android app Id
    // Placement Id's and their isReady state
    Dictionary<string, bool> placements = new Dictionary<string, bool> { { "DEFAULT52538", false } };
    /// <summary>
    /// Filled in Start from the dictionary keys, so it is null until Start has run, and index 0
    /// exists only while at least one placement is listed.
    /// </summary>
    List<string> placementIdList; //Pragmatically adding the placement's to the list
    Action<string> adStarted, logged;
    Action<string, AdFinishedEventArgs> adFinished;
    Action<string, bool> playableChanged;
    Action initialized;

    void Start()
    {
        VungleIntilization();
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnDestroy()
    {
        Vungle.onAdStartedEvent -= adStarted;
        Vungle.onAdFinishedEvent -= adFinished;
        Vungle.adPlayableEvent -= playableChanged;
        Vungle.onLogEvent -= logged;
        Vungle.onInitializeEvent -= initialized;
    }
    //Called for first placement button when clicked
    public void onPlayPlacement1()
    {
        Vungle.playAd(placementIdList[0]);//placementIdList[0] is leveraging index 0 of placent id i.e "DEFAULT52538"
    }
    //Initiate the vungle SDK
    void VungleIntilization()
    {
        Debug.Log("Initializing the Vungle SDK");
        // The keys are copied once here; placements added to the dictionary later reach neither
        // the SDK nor placementIdList.
        string[] placementIdArray = new string[placements.Keys.Count];
        placements.Keys.CopyTo(placementIdArray, 0);
        placementIdList = new List<string>(placementIdArray);
        Vungle.init(androidAppID, placementIdArray);
        initializeEventHandlers();
    }
    //Init the Vungle Events
    void initializeEventHandlers()
    {
        Vungle.onAdStartedEvent += adStarted = (placementID) =>
        {
            //Ad did start
            Debug.Log("Ad " + placementID + " is starting!  Pause your game  animation or sound here.");
        };
        //Mention what to do when the video ads is finished playing
        Vungle.onAdFinishedEvent += adFinished = (placementID, args) =>
        {
            Debug.Log("Ad finished - placementID " + placementID +
                      ", was call to action clicked:" + args.WasCallToActionClicked +
                      ", is completed view:" + args.IsCompletedView);
            //Unpause your game  or unmute your game sound here
        };
        //callback when the placement's are available or not. This function will get callbacks at frequent interval for every placement
        Vungle.adPlayableEvent += playableChanged = (placementID, adPlayable) =>
        {

            Debug.Log("Ad's playable state has been changed! placementID "
            + placementID + ". Now: " + adPlayable);
            // The indexer adds an entry when the SDK reports an id not already in the dictionary.
            placements[placementID] = adPlayable; //Update the placment id is-playable status
        };
        //Callback for error logging.
        Vungle.onLogEvent += logged = log =>
        {
            Debug.Log("Log: " + log);
        };
        //Callback when the sdk is initialized
        Vungle.onInitializeEvent += initialized = () =>
        {
            //SDK initialize
            Debug.Log("SDK initialized");

        };
    }
}
