// Stand-in for the Vungle ad SDK: it reaches no server; it answers init on a later frame, as the native side
// does, with each placement given to init playable once.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdFinishedEventArgs
{
    public bool WasCallToActionClicked;
    public bool IsCompletedView;
}

public static class Vungle
{
    public static event Action onInitializeEvent;
    public static event Action<string, bool> adPlayableEvent;
    public static event Action<string> onAdStartedEvent;
    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<string> onLogEvent;
    static readonly HashSet<string> playable = new HashSet<string>();

    public static void init(string appId, string[] placementIds)
    {
        Engine.Run(Answer(placementIds));
    }

    static IEnumerator Answer(string[] placementIds)
    {
        yield return null;
        onInitializeEvent?.Invoke();
        foreach (string id in placementIds)
        {
            playable.Add(id);
            adPlayableEvent?.Invoke(id, true);
        }
    }

    public static void playAd(string placementId)
    {
        if (!playable.Remove(placementId))
        {
            onLogEvent?.Invoke("No ad is ready for placement " + placementId);
            return;
        }
        onAdStartedEvent?.Invoke(placementId);
        onAdFinishedEvent?.Invoke(placementId, new AdFinishedEventArgs { IsCompletedView = true });
        adPlayableEvent?.Invoke(placementId, false);
    }
}
