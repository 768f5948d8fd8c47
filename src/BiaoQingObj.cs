/*
 * Emoticon button inside the "UIBiaoQing" picker. init stores the emoticon number, the channel
 * type and the picker, and shows the sprite named by the number.
 */
using UnityEngine;

public class BiaoQingObj : MonoBehaviour {
	
	private int num;
	private int type;
	public UISprite spx_biaoqing;
	
	private UIBiaoQing uiBiaoQing;

	public void init(int type,int num,UIBiaoQing uiBiaoQing){
		this.num=num;
		this.type=type;
		spx_biaoqing.spriteName=num+"";
		this.uiBiaoQing=uiBiaoQing;
	}
	
	public void ClickOnBiaoQing(){
		if(num==8){
			UIHongBaoSet.ShowHongBaoSet(type,uiBiaoQing.curSiLiaoUid);
		}else{
			// Every number except 8 is sent as the text "/"+num, so 3 gives "/3". A type other
			// than 1, 2, 4 or 5 sends nothing.
			string content="/"+num;
			if (type == 1) {
				HandleMessage.SendChat(DontDestroy.game,uiBiaoQing.curSiLiaoUid,content,0);
			} else if (type == 2) {
				HandleMessage.SendChat(DontDestroy.game,0,content,0);
			} else if (type == 4) {
					
				HandleMessage.SendFamilyChat (DontDestroy.game, content, 0);
			} else if (type == 5) {

				HandleMessage.SendRoomChat (UIRoom.game,content);
			} 
		}
	    // Runs after both branches, so the picker closes after any click.
	    Destroy(GameObject.Find("UIBiaoQing"));
	}
}
