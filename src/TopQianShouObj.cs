/*
 * Fills one row of a couples ranking. init stores both uids for the two name click handlers and
 * marks the row if the player is either partner. It then rebuilds both heads, sets the value and
 * rank badge, and lays out starNum star objects under tranStarList. Stars are matched by the names
 * start0, start1 and so on. A row reinitialised with fewer stars therefore reuses the first ones
 * and destroys the rest.
 */
using UnityEngine;
using game;

public class TopQianShouObj : MonoBehaviour {

	public GameObject prefab_head;

	public UISprite spx_self;

	public Transform tran_head1;
	public Transform tran_head2;
	public UILabel lab_name1;
	public UILabel lab_name2;
	public UILabel lab_value;
	public GameObject no;
	
	public Transform tranStarList;
	public GameObject prefab_star;

	public long nanUid;
	private long nvUid;

	public void init(MQianShouTopObj qianshou,string selfName)
	{
		nanUid = qianshou.uid1;
		nvUid = qianshou.uid2;
		lab_name1.text = qianshou.name1;
		lab_name2.text = qianshou.name2;

		// If the player is either partner, the row counts as the player's own and selfName is
		// overridden.
		if(qianshou.uid1 == Game.role.roleObj.uid || qianshou.uid2 == Game.role.roleObj.uid){
			selfName = "icon_topself";
		}
		
		if(!string.IsNullOrEmpty(selfName)){
			spx_self.gameObject.SetActive(true);
			spx_self.spriteName = selfName;
		}else{
			spx_self.gameObject.SetActive(false);
		}

		// New heads are created on every init, each replacing the one an earlier init made; the
		// stars below are reused.
		Transform old1 = tran_head1.Find("headObj");
		if(old1 != null){
			Destroy(old1.gameObject);
		}
		Transform old2 = tran_head2.Find("headObj");
		if(old2 != null){
			Destroy(old2.gameObject);
		}
		GameObject head1 = GameObject.Instantiate (prefab_head) as GameObject;
		head1.name = "headObj";
		head1.transform.parent = tran_head1;
		// Each head gets its own partner's uid, sex, head and vip level.
		head1.GetComponent<HeadObj>().init(qianshou.uid1,qianshou.sex1,qianshou.head1,qianshou.vipLevel1, "mainheadbg");
		head1.transform.localScale = new Vector3 (1f,1f,1f);
		head1.transform.localPosition = new Vector3 (0,0,0);

		GameObject head2 = GameObject.Instantiate (prefab_head) as GameObject;
		head2.name = "headObj";
		head2.transform.parent = tran_head2;
		head2.GetComponent<HeadObj>().init(qianshou.uid2,qianshou.sex2,qianshou.head2,qianshou.vipLevel2, "mainheadbg");
		head2.transform.localScale = new Vector3 (1f,1f,1f);
		head2.transform.localPosition = new Vector3 (0,0,0);

		lab_value.text = qianshou.value + "";

        // Ranks 1 to 3 use the medal sprite, and all other ranks show the number.
        if (qianshou.index <= 3 && qianshou.index > 0)
        {
            no.transform.Find("lab_NO").gameObject.SetActive(false);
            no.transform.Find("spx_NO").gameObject.SetActive(true);
            no.transform.Find("spx_NO").GetComponent<UISprite>().spriteName = "icon_top_" + qianshou.index;
        }
        else
        {
            no.transform.Find("lab_NO").gameObject.SetActive(true);
            no.transform.Find("spx_NO").gameObject.SetActive(false);
            no.transform.Find("lab_NO").GetComponent<UILabel>().text = qianshou.index + "";
        }

		//生成星~~~如果现实与现有不一致，删除
		
		int xStart =  -30 * (qianshou.starNum - 1);
		// Stars are centred with 60 units of spacing. xStart is -30*(n-1), so 3 stars sit at -60, 0
		// and 60.
		for(int i=0;i<qianshou.starNum;i++){
			GameObject starObj = null;
			
			// A star with this name already under tranStarList is reused; only missing ones are
			// created.
			Transform star = tranStarList.Find("start"+i);
			if(null != star){
				starObj = star.gameObject;
			}else{
				starObj = GameObject.Instantiate(prefab_star) as GameObject;
			}
			starObj.name = "start"+i;
			starObj.transform.parent = tranStarList;
			starObj.transform.localScale = new Vector3(1,1,1);
			starObj.transform.localPosition = new Vector3(xStart+60*i,0,0);
			// Every star is initialised with both partner uids.
			starObj.GetComponent<QianShouStarObj>().init(qianshou.uid1, qianshou.uid2);
		}
		
		if(tranStarList.childCount > qianshou.starNum)
		{
			// Destroy takes effect at the end of the frame, so childCount stays fixed during this
			// loop. Going from 5 stars to 3 destroys start3 and start4.
			for (int i=qianshou.starNum; i < tranStarList.childCount; i++)
			{
				Transform star = tranStarList.Find("start"+i);
				Destroy(star.gameObject);
			}
		}
	}

	public void ClickOnNanName()
	{
		UISeeOther.SeeOther(DontDestroy.game, nanUid);
	}

	public void ClickOnNvName()
	{
		UISeeOther.SeeOther(DontDestroy.game, nvUid);
	}
}
