using UnityEngine;
/// <summary>
/// The Yes button of the buy prompt: on release it closes the prompt, like ButtonNo, and asks the
/// store for coins. Paid coins go onto "Money"; a light asked for when coins were short is given too.
/// </summary>
public class ButtonYes : MonoBehaviour {
	public static bool needlight;
	const int coins = 100;
	void OnMouseUp () {
		transform.parent.gameObject.SetActive (false);
		ButtonNo.isbuying = false;
		if (EasySDK.CallPay (coins)) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money", 0) + coins);
			GameEventManager.TriggerBuyMoney (coins);
			if (needlight) {
				GameEventManager.TriggerBuyLight ();
			}
		}
		needlight = false;
	}
}
