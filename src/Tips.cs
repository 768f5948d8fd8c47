/*
 * Queues short text notices and shows them one at a time. ShowWordTips adds each notice to the
 * list and displays the first one. ClickOnButton drops the shown notice, then shows the next or
 * hides the panel. For each notice the OK button stays disabled until Update sees a full second
 * pass.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Tips : MonoBehaviour {

	public GameObject but_ok;
	public UILabel lab_tell;

	private long showTime;
	private bool showButton;

	private List<string> list = new List<string>();
	
	void Start () {
		
	}

	public void ShowWordTips(string tips){
		list.Add (tips);
		// Only a notice that arrives at an empty queue is shown at once; later ones wait for OK.
		if (1 == list.Count) {
			showText(tips);
		}
		// At most five are kept. The dropped entry is the oldest waiting one; the one on screen
		// stays until OK.
		if (list.Count > 5) {
			list.RemoveAt(1);
		}
	}

	void showText(string tips){
		lab_tell.text = tips;
		showTime = System.DateTime.Now.Ticks;
		showButton = false;
		but_ok.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
		but_ok.GetComponent<BoxCollider>().enabled = false;
	}

	public void ClickOnButton(){
		// The notice on screen is list[0].
		list.RemoveAt (0);
		if (list.Count <= 0) {
			gameObject.SetActive (false);
		} else {
			showText(list[0]);
		}
	}
	
	void Update () {
		if(showButton)
			return;
		long nowTime = DateTime.Now.Ticks;
		int miao = (int)((nowTime - showTime) / TimeSpan.TicksPerSecond);
		// Seconds are whole, so the button enables after one full second. Until then showButton
		// stays false and this check repeats every frame.
		if(miao <1)
			return;

		showButton = true;
		but_ok.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
		but_ok.GetComponent<BoxCollider>().enabled = true;
	}
}
