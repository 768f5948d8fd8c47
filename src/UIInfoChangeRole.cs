/*
 * Role-change panel filled from a server role list. init clears the old entries, lays out one
 * prefab per role and writes the role-count label. showDelTips stores a uid, which ClickOnDelOk
 * sends for deletion before hiding the prompt.
 */
using UnityEngine;
using game;
using GUser = game.GUser;
public class UIInfoChangeRole : MonoBehaviour {
	
	public UILabel lab_tips;
	public UILabel lab_Del_tips;
	
	public GameObject changeRole_prefab;
	
	public Transform tranList;
	public GameObject obj_delTips;
	
	private long delUid;
	public void init(GUser.Msg_10_67_ msg)
	{
		obj_delTips.SetActive(false);
		bool hasXinRole=false;
		for (int i = 0; i < tranList.childCount; i++) {

			GameObject changeObj = tranList.GetChild (i).gameObject;
			// Destroy is deferred to the end of the frame, so childCount stays fixed while the
			// loop walks the old children.
			Destroy (changeObj);
		}
		// Centres the row with 500 units between entries: 3 roles give x = -500 and positions
		// -500, 0 and 500.
		int x=-250- (msg.roles.Count-2)*250;
		for (int i = 0; i < msg.roles.Count ; i++) {
			MChangeRoleObj item = msg.roles[i];
			// An entry with uid 0 is left out of the role count shown in the label.
			if(item.uid==0)
			{
				hasXinRole=true;
			}

			GameObject obj =  UnityEngine.Object.Instantiate (changeRole_prefab) as GameObject;
			
			obj.transform.parent = tranList;
			obj.GetComponent<ChangeRoleObj> ().init (this,item);
			
			obj.transform.localScale = new Vector3 (1, 1, 1);
			obj.transform.localPosition = new Vector3 (x + (i * 500), 60, 0);
		}
		if(hasXinRole)
		{
			lab_tips.text="（您当前拥有"+(msg.roles.Count-1)+"个角色,还可以创建一个角色）";
		}else
		{
			lab_tips.text="（您当前拥有"+(msg.roles.Count)+"个角色）";
		}
	}

	public void showDelTips(string tips,long delUid)
	{
		obj_delTips.SetActive(true);
		lab_Del_tips.text=tips;
		this.delUid = delUid;
	}
	public void ClickOnDelOk()
	{
		HandleMessage.SendDelRole(DontDestroy.game,delUid);
		ClickOnDelCancel();
	}
	public void ClickOnDelCancel()
	{
		obj_delTips.SetActive(false);
	}
}
