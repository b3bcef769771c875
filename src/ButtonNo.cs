/*
 * Shows the purchase prompt when IsBuying is raised and sets the static isbuying flag. Releasing
 * the mouse on this object hides the prompt and clears the flag.
 */
using UnityEngine;

public class ButtonNo : MonoBehaviour {
    public static bool isbuying;
    public GameObject text ;
	// Use this for initialization
	void Start () {
        isbuying = false;
        GameEventManager.IsBuying += new GameEventManager.GameEvent(IsBuying);
        text.SetActive(false);
	}
    void IsBuying()
    {
        text.SetActive(true);
        isbuying = true;
    }
    void OnMouseUp()
    {
        text.SetActive(false);
        isbuying = false;
    }

}
