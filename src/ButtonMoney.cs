/*
 * Plays a click sound and raises the IsBuying event, but only while ButtonNo.isbuying is false, so
 * clicks made while the purchase prompt is open do nothing. The volume tracks AudioManager.ismute
 * each frame.
 */
using UnityEngine;

public class ButtonMoney : MonoBehaviour {
    private AudioSource buttonaudio  ;
	// Use this for initialization
	void Start () {
        buttonaudio = GetComponent<AudioSource>();
	}
	void Update () {
        if (AudioManager.ismute)
        {
            buttonaudio.volume = 0;
        }
        else
        {
            buttonaudio.volume = 1;
        }
    }
    void OnMouseDown()
    {
        if (!ButtonNo.isbuying)
        {
            buttonaudio.Play();
            GameEventManager.TriggerIsBuying();
        }
    }
}
