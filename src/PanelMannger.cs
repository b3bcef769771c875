using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// A message panel, registered in Awake under the name of the always-active object it sits on.
/// mainPanel is the panel itself; Excute hides it again after a few seconds.
/// </summary>
public class PanelMannger : MonoBehaviour {
	public GameObject mainPanel;
	static readonly Dictionary<string, PanelMannger> panels = new Dictionary<string, PanelMannger> ();
	void Awake () {
		panels [gameObject.name] = this;
	}
	public static PanelMannger GetPanelManager (string name) {
		return panels [name];
	}
	public void Excute () {
		StartCoroutine (hide ());
	}
	IEnumerator hide () {
		yield return new WaitForSeconds (3f);
		mainPanel.SetActive (false);
	}
}
