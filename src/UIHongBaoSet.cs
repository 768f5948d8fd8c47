/*
 * Form for sending a red packet: ClickOnOK checks the amount, count and message, packs amount and
 * count into one int and sends it on the channel chosen by type. The last accepted amount and
 * count are kept in static fields and filled in the next time the form opens.
 */
using UnityEngine;

public class UIHongBaoSet : MonoBehaviour {

	public UIInput vInput;
	public UIInput nInput;
	public UIInput tInput;
	private int type;
	private long curSiLiaoUid;

	/// <summary>
	/// Static, so the values outlive the window; 0 means none yet and leaves the input as it is.
	/// </summary>
	private static int hongBaoGold = 0;
	private static int hongBaoNum = 0;

	private void init(int type,long curSiLiaoUid)
	{
		this.type = type;
		this.curSiLiaoUid = curSiLiaoUid;
		if(hongBaoGold != 0)
		{
			vInput.value = hongBaoGold.ToString();
		}
		if(hongBaoNum != 0)
		{
			nInput.value  = hongBaoNum.ToString();
		}
	}

	public void ClickOnOK()
	{
		int value = 0;
		int num = 0;
		if(!string.IsNullOrEmpty(vInput.value))
		{
			try{
				if(vInput.value.Length <= 0)
				{
					DontDestroy.ShowTips("金额请您输入大于0的数字");
					return;
				}
				// Non-numeric or out-of-range text makes int.Parse throw, which is caught below
				// with the same tip.
				value = int.Parse(vInput.value);
				if(value <= 0)
				{
					DontDestroy.ShowTips("金额请您输入大于0的数字");
					return;
				}
			}catch(System.Exception)
			{
				DontDestroy.ShowTips("金额请您输入大于0的数字");
				return;
			}
		}else{
			DontDestroy.ShowTips("金额请您输入大于0的数字");	
			return;
		}
		
		if(!string.IsNullOrEmpty(nInput.value))
		{
			try{
				if(nInput.value.Length <= 0)
				{
					DontDestroy.ShowTips("红包个数请您输入大于0的数字");	
					return;
				}
				num = int.Parse(nInput.value);
				if(num <= 0)
				{
					DontDestroy.ShowTips("红包个数请您输入大于0的数字");	
					return;
				}
			}catch(System.Exception)
			{
				DontDestroy.ShowTips("红包个数请您输入大于0的数字");	
				return;
			}
		}else{
			DontDestroy.ShowTips("红包个数请您输入大于0的数字");	
			return;
		}
		// Amount and count go as one number (see below), so the count stays under 100 and the
		// whole within an int.
		if(num >= 100)
		{
			DontDestroy.ShowTips("红包个数请您输入小于100的数字");
			return;
		}
		// With 3 packets the limit is (2147483647 - 3) / 100 = 21474836, and 21474836*100 + 3 =
		// 2147483603 still fits.
		if(value > (int.MaxValue - num) / 100)
		{
			DontDestroy.ShowTips("金额太大！");
			return;
		}
		if(tInput.value.Length > 15)
		{
			DontDestroy.ShowTips("赠言字数太长！");
			return;
		}

		// Amount and count go as one number, amount*100 + count: 50 coins in 3 packets gives 5003.
		int packed = value * 100 + num;
		sendMsg(packed,tInput.value);
		hongBaoGold = value;
		hongBaoNum = num;
		ClickOnClose();
	}

	private void sendMsg(int value,string message)
	{
		// Type 1 goes to the private chat with curSiLiaoUid, 2 to chat with uid 0, 4 to family
		// chat and 5 to game chat with UIGameChat.hbUids. Any other type sends nothing, though
		// ClickOnOK still stores the values and closes.
		if(type == 1)
		{
			HandleMessage.SendChat(DontDestroy.game,curSiLiaoUid,message,value);
		}
		else if(type == 2)
		{
			HandleMessage.SendChat(DontDestroy.game,0,message,value);
		}
		else if(type == 4)
		{
			HandleMessage.SendFamilyChat(DontDestroy.game,message,value);
		}
		else if(type == 5)
		{
			HandleMessage.SendGameHongBao(DontDestroy.game,message,value,UIGameChat.hbUids);
		}
	}

	public static void ShowHongBaoSet(int type,long curSiLiaoUid)
	{
		GameObject hongBaoSet = GameObject.Find("UIHongBaoSet");
		if(hongBaoSet == null)
		{
			hongBaoSet = (GameObject)Instantiate(Resources.Load("Prefabs/UIHongBaoSet"));
		}
		hongBaoSet.name = "UIHongBaoSet";
		hongBaoSet.GetComponent<UIHongBaoSet>().init(type,curSiLiaoUid);
		hongBaoSet.transform.localScale = new Vector3(1,1,1);
		hongBaoSet.transform.localPosition = new Vector3(0,0,0);
	}

	public void ClickOnClose()
	{
		Destroy(this.gameObject);
	}
}
