/*
 * Toggles background music on click. Depending on AudioManager.isstop, it swaps the sprite frame
 * and calls either the replay or the stop trigger. At start, the button's x position is multiplied
 * by the camera's aspect factor so it keeps its place on wider screens.
 */
using UnityEngine;

public class ButtonMusic : MonoBehaviour {
    private tk2dSprite sp;
    public GameObject music;
	// Use this for initialization
	void Start () {
        sp = GetComponent<tk2dSprite>();
        music.transform.position = new Vector3(music.transform.position.x * cameracontrol._instance.size, music.transform.position.y, music.transform.position.z);
	}

    void OnMouseDown()
    {
        if (AudioManager.isstop)
        {
            sp.spriteId = 9;
            AudioManager.Triggeraudioreplay();
        }
        else
        {
            sp.spriteId = 5;
            AudioManager.Triggeraudiostop();
        }
    }
}
