/*
 * On click, stores state 3 for the saved slots custom1 through custom30 and sets Money to 1500.
 */
using UnityEngine;

public class ButtonClear : MonoBehaviour {

	void OnMouseDown () {
		for (int  i  = 1; i < 31; i++){
			string customlevel = "custom" + i ;
			PlayerPrefs.SetInt (customlevel, 3);
        }
          PlayerPrefs.SetInt("Money", 1500);
	}
}
