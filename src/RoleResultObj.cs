/*
 * Fills one row of the round result from the seat's player record and that player's result.
 */
using UnityEngine;

public class RoleResultObj : MonoBehaviour {
	public UILabel lab_addDou;
	public UILabel lab_name;
	public UISprite spx_dou;
	public Transform tranHead;
	public GameObject obj_win;
	public GameObject obj_quanGuan;
	public GameObject obj_double;

	public void init(UIRoom room, game.GGame.MPlayResultObj result, PlayObj playobj){
		// Nothing is filled when the seat has no PlayObj.
		if(playobj == null) return ;
		game.GRoom.MPlayObj play = playobj.getPlay();

		if(result.addType == 1){
			spx_dou.spriteName = "icon_gold";
		}else{
			spx_dou.spriteName = "icon_dou";
		}
		lab_name.text = play.name;
		tranHead.GetComponent<HeadObj>().init(play.uid, play.sex, play.head, play.vipLevel ,"mainheadbg");
		tranHead.localPosition = new Vector3(0, 0, 0);
		tranHead.localScale = new Vector3(1, 1, 1);
		lab_addDou.text = result.addDou.ToString();
		obj_win.SetActive(false);
		// Only a gain shows the win mark and a plus sign.
		if(result.addDou > 0){
			obj_win.SetActive(true);
			lab_addDou.text = "+"+result.addDou.ToString();
		}
		// showThings packs its flags by digit: 12 gives ones digit 2, the icon_baopei badge, and
		// tens digit 1, the double badge.
		int quanGuanType = result.showThings % 10;
		if(quanGuanType == 1){
			obj_quanGuan.SetActive(true);
			obj_quanGuan.GetComponent<UISprite>().spriteName = "icon_quanguan";
		}else if(quanGuanType == 2){
			obj_quanGuan.SetActive(true);
			obj_quanGuan.GetComponent<UISprite>().spriteName = "icon_baopei";
		}else{
			obj_quanGuan.SetActive(false);
		}
		int doubleType = result.showThings % 100 / 10;
		if(doubleType == 1){
			obj_double.SetActive(true);
		}else{
			obj_double.SetActive(false);
		}
	}
}
