/*
 * Counts down the seconds of a matchmaking wait, shown in a label beside a sprite that cycles
 * through three frames. init restarts the count. When the count reaches zero, the room cancels the
 * wait and a tip is shown.
 */
using System;
using UnityEngine;

public class UIGameWait : MonoBehaviour
{
	public UIRoom room;

	public UILabel lab_time;

	public UISprite spx_port;

	private long beforTime;

	private int maxWaitTime;

	public void init(int maxWaitTime)
	{
		if (!base.gameObject.activeSelf)
		{
			base.gameObject.SetActive(true);
		}
		this.maxWaitTime = maxWaitTime;
		this.beforTime = DateTime.Now.Ticks;
		this.setTimeText();
	}

	private void Update()
	{
		long ticks = DateTime.Now.Ticks;
		// Once at least a second has passed, each check takes off exactly one second, however long
		// the gap was, and timing restarts from now.
		int seconds = (int)((ticks - this.beforTime) / TimeSpan.TicksPerSecond);
		if (seconds < 1)
		{
			return;
		}
		this.beforTime = ticks;
		this.maxWaitTime--;
		this.setTimeText();
	}

	private void setTimeText()
	{
		this.lab_time.text = this.maxWaitTime.ToString();
		int frame = this.maxWaitTime % 3;
		if (frame == 2)
		{
			this.spx_port.spriteName = "icon_port1";
			this.spx_port.MakePixelPerfect();
		}
		else if (frame == 1)
		{
			this.spx_port.spriteName = "icon_port2";
		}
		else
		{
			this.spx_port.spriteName = "icon_port0";
		}
		if (this.maxWaitTime <= 0)
		{
			this.room.cancelPaiDui(0);
			DontDestroy.ShowTips("匹配已超时，请您重新匹配！");
		}
	}

	public void ClickOnCancel()
	{
		HandleMessage.SendCancelPaiDui(UIRoom.game, 1);
	}
}
