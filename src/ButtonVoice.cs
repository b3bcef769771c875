using UnityEngine;

public class ButtonVoice : MonoBehaviour {
    private tk2dSprite sp;
    public GameObject voice;
	// Use this for initialization
	void Start () {
        sp = GetComponent<tk2dSprite>();
        voice.transform.position = new Vector3(voice.transform.position.x * cameracontrol._instance.size, voice.transform.position.y, voice.transform.position.z);
	}

    void OnMouseDown()
    {
        // The icon shows which state the sound is switching to. ismute is read here and set by the
        // Trigger calls.
        if (AudioManager.ismute)
        {
            sp.spriteId = 6;
            AudioManager.Triggervoiceoff();
        }
        else
        {
            sp.spriteId = 3;
            AudioManager.Triggervoiceon();
        }
    }
}
