using UnityEngine;
using System;

public class HuShengFuObj : MonoBehaviour {
	public UILabel lab_time;

	private long beforTime = DateTime.Now.Ticks;
	// Use this for initialization
	void Start () {
		if(Game.role.roleObj.hushenTime <= 0){
			lab_time.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Counts the charm time down by the whole seconds elapsed and changes the shared role value
		// directly.
		if(Game.role.roleObj.hushenTime <= 0){
			// Without a charm no time is owed, so a charm bought later counts from then.
			beforTime = DateTime.Now.Ticks;
			return ;
		}
		
		long newTime = DateTime.Now.Ticks;
		int time = (int)((newTime - beforTime) / 10000000);
		
		if(time < 1){
			return ;
		}
		
		// The fraction of a second left over counts towards the next one.
		beforTime += (long)time * 10000000;
		Game.role.roleObj.hushenTime -= time;
		if(!lab_time.gameObject.activeSelf){
			lab_time.gameObject.SetActive(true);
		}
		lab_time.text = CommonUtils.getLenTime(Game.role.roleObj.hushenTime);
		if(Game.role.roleObj.hushenTime <= 0){
			lab_time.gameObject.SetActive(false);
			// When the countdown reaches zero, the label is hidden and the store prompt is shown
			// once.
			UIGoStore.ShowGoStore("您的护身符已失效，建议您去商城重新购买！", 5, 1508);
		}
	}

	public void ClickOnHuShengFu(){
		HandleMessage.SendGetTell(DontDestroy.game, 16);
	}
}
