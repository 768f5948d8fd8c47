/*
 * Counts a label down by one for each elapsed wall-clock second after init sets the starting
 * value. It hides its own object when the count reaches zero. Once SetSoundTime has set a nonzero
 * threshold, it plays the "timeup" sound on every tick whose remaining count is below that
 * threshold.
 */
using UnityEngine;

public class Clock : MonoBehaviour {

	public UILabel lab_time;

	private long beforTime = System.DateTime.Now.Ticks;

	private int time;

	int soundTime = 0;

	//这是帮助此物体进入显示状况全部都是初始化值
	//参数1倒计时读秒
	public void init(int time){
		this.beforTime = System.DateTime.Now.Ticks;
		this.time = time;
		this.lab_time.text = time.ToString();
		this.soundTime = 0;

	}

	//设置响时间
	public void SetSoundTime(int time){
		this.soundTime = time;
	}

	public int getLenTime(){
		return this.time;
	}

	// Update is called once per frame
	void Update () {

		long now = System.DateTime.Now.Ticks;
		
		// Only whole seconds count, and beforTime is then reset to now, so a 1.7 s frame gap gives
		// one tick and the extra 0.7 s is dropped.
		int seconds = (int)((now-this.beforTime)/System.TimeSpan.TicksPerSecond);
		
		if(seconds >= 1){
			
			this.beforTime = now;
			this.time--;
			
			this.lab_time.text = this.time.ToString();
			
			//倒计时结束关闭本此物体
			if(this.time <= 0){
				gameObject.SetActive(false);
			}
			// A soundTime of 0 turns the sound off. With soundTime 5 the sound plays at counts 4,
			// 3, 2, 1 and 0; at 0 the object is hidden first, but this frame still runs to the
			// end.
			if(this.soundTime != 0 && this.soundTime > this.time){
				GameObject.Find("GameScene/Camera/UI").GetComponent<SoundManager>().PlaySound("timeup");
			}
		}
	}
}
