/*
 * Plays the MenutoSelection or SelectiontoMenu state on the Animator of the assigned object, then
 * calls _ADShowHeyzapinteritilail on the HEYZAPADS instance; each call fetches the Animator again,
 * overwriting anim.
 */
using UnityEngine;

public class CameraAnimation : MonoBehaviour
{
    public Animator anim;
    public GameObject youranimatableObject;
    // Start is called before the first frame update
    void Start()
    {

    }
    public void canim()
    {


        anim = youranimatableObject.GetComponent<Animator>();
        anim.Play("MenutoSelection");

        Debug.Log("Animation Played");

        HEYZAPADS.Instance._ADShowHeyzapinteritilail();
    }
    public void canim1()
    {


        anim = youranimatableObject.GetComponent<Animator>();
        anim.Play("SelectiontoMenu");

        Debug.Log("Animation Played1");

        HEYZAPADS.Instance._ADShowHeyzapinteritilail();
    }
}
