/*
 * Handles a click on the light-buying button: if no purchase prompt is open, it either plays its
 * sound and fires the buy-light event or opens the buying prompt and flags a light request.
 */
using UnityEngine;

public class ButtonLight : MonoBehaviour
{
		private AudioSource buttonaudio;
		public GameObject buttonlight;
		// Use this for initialization
		void Start ()
		{
				buttonaudio = GetComponent<AudioSource> ();
				// Scales the light's x position once by the camera size.
				buttonlight.transform.position = new Vector3 (buttonlight.transform.position.x * cameracontrol._instance.size, buttonlight.transform.position.y, buttonlight.transform.position.z);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (AudioManager.ismute == true)
						buttonaudio.volume = 0.0f;
				else
						buttonaudio.volume = 1;
		}

		void OnMouseDown ()
		{
				if (!ButtonNo.isbuying) {
						int money = PlayerPrefs.GetInt ("Money", 0);
						// The check is strict, so a balance of exactly 10 takes the else branch.
						if (money > 10) {
								buttonaudio.Play ();
				GameEventManager.TriggerBuyLight();
						} else {
								GameEventManager.TriggerIsBuying();
								ButtonYes.needlight = true;
						}
				}
		}
}
