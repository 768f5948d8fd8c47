/*
 * Shows up to three tip labels, then hides them all, along with this object, once more than six
 * whole seconds pass after the latest tip.
 */
using UnityEngine;
using System;

public class GameZhanTips : MonoBehaviour {
	public UILabel lab_tips0;
	public UILabel lab_tips1;
	public UILabel lab_tips2;

	private long showTime;

	public void addTips(string tips){
		showTime = System.DateTime.Now.Ticks;

		UILabel tempLab = lab_tips0;
		if(lab_tips0.gameObject.activeSelf){
			tempLab = lab_tips1;
			if(lab_tips1.gameObject.activeSelf){
				// When all three labels are showing, the third is overwritten.
				tempLab = lab_tips2;
			}
		}
		tempLab.gameObject.SetActive(true);
		tempLab.text = tips;
	}
	// Update is called once per frame
	void Update () {
		if(showTime == 0){
			return ;
		}
		
		long newTime = DateTime.Now.Ticks;
		int time = (int)((newTime - showTime) / TimeSpan.TicksPerSecond);
		
		if(time > 6){
			lab_tips0.gameObject.SetActive(false);
			lab_tips1.gameObject.SetActive(false);
			lab_tips2.gameObject.SetActive(false);
			gameObject.SetActive(false);
		}
	}
}
