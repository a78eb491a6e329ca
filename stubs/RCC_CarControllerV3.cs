// Stand-in for the car controller asset: the members that AnimationFinished uses, and the engine's state.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true;
    public bool AIController = false;
    public bool engineRunning;

    public void KillOrStartEngine()
    {
        engineRunning = !engineRunning;
        Debug.Log(engineRunning ? "Engine started" : "Engine killed");
    }
}
