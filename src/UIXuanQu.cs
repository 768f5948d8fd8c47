/*
 * One selectable room entry in a list run by XuanQuManager. init fills its labels from a MChangObj
 * and shows the selection ring when its id equals the role's beforQu, where 0 is treated as 1 and
 * written back. A click sends the entry id, moves the ring from the previously stored entry to
 * this one, and stores this id as beforQu.
 */
using UnityEngine;

public class UIXuanQu : MonoBehaviour {

	public UILabel lab_online;
	public UILabel lab_tell;
	public UILabel lab_diFen;
	public GameObject obj_quan;
	public GameObject obj_qiangG;
	public GameObject obj_jiabei;

	private game.MChangObj logic;
	private XuanQuManager manager = null;
	
	void Start () {
	}
	
	public void init(game.MChangObj obj,XuanQuManager manager)
	{
		logic = obj;
		this.manager = manager;
		updateOnline(obj.online);
		lab_tell.text = obj.tell;
		lab_diFen.text = obj.diDou + "豆、" + obj.diJiFen + "积分";
		int sid = Game.role.roleObj.beforQu;
		if(sid == 0){
			sid = 1;
			Game.role.roleObj.beforQu = 1;
		}
		if(logic.id == sid){
			obj_quan.SetActive(true);
		}else{
			obj_quan.SetActive(false);
		}
		if(logic.bQiangG == 1){
			obj_qiangG.SetActive(true);
		}else{
			obj_qiangG.SetActive(false);
		}
		if(logic.bJiaBei == 1){
			obj_jiabei.SetActive(true);
		}else{
			obj_jiabei.SetActive(false);
		}
	}

	public int getChangId()
	{
		return logic.id;
	}

	public void ClickOnXuanQu(){
		LoginLogic(logic.id,"正在为您打扫房间..");
	}

	void LoginLogic(int type,string tips)
	{
		HandleMessage.SendGoShareServer(DontDestroy.game,type,0,0);

		int bid = Game.role.roleObj.beforQu;
		// Only ids 1 to 4 are looked up by name, and any other stored value falls back to entry 1.
		if(bid <= 0 || bid > 4){
			bid = 1;
		}
		Transform tran = manager.tran_changs.Find("XuanQuObj" + bid);
		if(tran!=null){
			tran.GetComponent<UIXuanQu>().obj_quan.SetActive(false);
		}
		obj_quan.SetActive(true);
		Game.role.roleObj.beforQu = logic.id;
	}
	
	public void updateOnline(int online)
	{
		// The values 0, -2 and -1 show fixed status words, and any other value is shown as the
		// number.
		if(online == 0)
			lab_online.text = "繁忙";
		else if(online == -2)
			lab_online.text = "空闲";
		else if(online == -1)
			lab_online.text = "热闹";
		else
			lab_online.text = online + "";
	}

}
