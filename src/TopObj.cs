/*
 * Fills one row of a ranking list. init sets the name, rank badge, own-row marker and trophy link.
 * For types 0 and 1 it then looks up a bean reward for the rank in Game.role.topData and writes
 * the value with its unit. It either builds a player head and family name or, for type 5, shows
 * the row as a family with a pair of counts. The stored type, uid and rank decide what the click
 * handlers send: a family or player view, a reward explanation, or a trophy record.
 */
using UnityEngine;
using game;

public class TopObj : MonoBehaviour {

	public GameObject obj_headPrefab;
	public UILabel lab_name;
	public GameObject no;
	public Transform tran_head;
	public UILabel lab_value;
	public UILabel lab_awrad;
	public UILabel lab_awradTell;


	public UISprite spx_self;
    public UILabel lab_family;
	public UILabel lab_fpNum;
	public UILabel lab_fqianming;

	public GameObject lab_jiangBei;

	private long uid;
	private int type;
	private int topIndex;

	void Start () {
		
	}

    public void init(int type, MTopObj top, string selfName, bool showJiangBei)
    {
        topIndex = top.index;
        this.type = type;
        uid = top.uid;
        lab_name.text = top.name;
        lab_awrad.text = string.Empty;
        lab_awradTell.gameObject.SetActive(false);

		// The player's own row always gets the icon_topself marker, overriding any selfName passed
		// in.
		if(top.uid == Game.role.roleObj.uid){
			selfName = "icon_topself";
		}

        if (showJiangBei)
        {
            lab_jiangBei.SetActive(true);
        }
        else
        {
            lab_jiangBei.SetActive(false);
        }

		if(!string.IsNullOrEmpty(selfName)){
			spx_self.gameObject.SetActive(true);
			spx_self.spriteName = selfName;
		}else{
			spx_self.gameObject.SetActive(false);
		}
        
        // Ranks 1 to 3 show the medal sprites icon_top_1 to icon_top_3, while 0 and ranks above 3
        // show the number as text.
        if (top.index <= 3 && top.index > 0)
        {
            no.transform.Find("lab_NO").gameObject.SetActive(false);
            no.transform.Find("spx_NO").gameObject.SetActive(true);
            no.transform.Find("spx_NO").GetComponent<UISprite>().spriteName = "icon_top_" + top.index;
        }
        else
        {
            no.transform.Find("lab_NO").gameObject.SetActive(true);
            no.transform.Find("spx_NO").gameObject.SetActive(false);
            no.transform.Find("lab_NO").GetComponent<UILabel>().text = top.index + "";
        }
		// For every type except 5, missing ranking data or an empty daygives list ends init here,
		// leaving the value, head and family labels untouched.
		if(type != 5){
			if( Game.role.topData == null
			   || Game.role.topData.daygives.Count == 0)
            return;
		}

		if(type == 1 && top.index > 0){
			// Ranks 1 to 20 each have their own entry. Ranks 21 to 30, 31 to 40 and 41 to 50 share
			// entries 20, 21 and 22. Ranks above 50, and an unranked row (0), get no reward.
			if(top.index <=20){
				// top.index is one-based, so rank 1 reads zhougives[0] and rank 20 reads
				// zhougives[19].
				lab_awrad.text = getDouStr(Game.role.topData.zhougives[top.index-1])+"豆";
			}else if(top.index <=30) {
				lab_awrad.text = getDouStr(Game.role.topData.zhougives[20])+"豆";
			}else if(top.index <= 40){
				lab_awrad.text = getDouStr(Game.role.topData.zhougives[21])+"豆";
			}else if(top.index <= 50){
				lab_awrad.text = getDouStr(Game.role.topData.zhougives[22])+"豆";
			}else{
				lab_awrad.text = string.Empty;
			}
		}else if( type == 0 && top.index > 0){
			if(top.index <=20){
				lab_awrad.text = getDouStr(Game.role.topData.daygives[top.index-1])+"豆";
			}else if(top.index <=30) {
				lab_awrad.text = getDouStr(Game.role.topData.daygives[20])+"豆";
			}else if(top.index <= 40){
				lab_awrad.text = getDouStr(Game.role.topData.daygives[21])+"豆";
			}else if(top.index <= 50){
				lab_awrad.text = getDouStr(Game.role.topData.daygives[22])+"豆";
			}else{
				lab_awrad.text = string.Empty;
			}
		}
		// There is one unit per type from 0 to 5, and type 5 gets none. A type above 5 throws
		// here.
		string[] vals = new string[]{"积分","积分","豆","赞","积分",string.Empty};
		lab_value.text = top.value + vals[type];

		if (type != 5)
		{
			GameObject role = null;
			// A head child named "headObj" is reused on later init calls, so only the first call
			// creates one.
			Transform trans = tran_head.Find("headObj");
			if (trans == null)
			{
				role = GameObject.Instantiate(obj_headPrefab) as GameObject;
				role.transform.parent = tran_head;
				role.name = "headObj";
			}
			else
				role = trans.gameObject;
			
			role.GetComponent<HeadObj>().init(top.uid, top.sex, top.head, top.viplevel, "mainheadbg");
			role.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
			role.transform.localPosition = new Vector3(0, 0, 0);

            if (!string.IsNullOrEmpty(top.familyName))
            {
                lab_family.gameObject.SetActive(true);
                lab_family.text = top.familyName;
                // With a family name present, the player name is raised to y 10; without one it
                // sits at y -5.
                lab_name.transform.localPosition = new Vector3(80, 10, 0);
            }
            else
            {
                lab_name.transform.localPosition = new Vector3(80, -5, 0);
                lab_family.gameObject.SetActive(false);
            }

			}else{
			    // Type 5 rows put familyName in lab_fqianming, and lift lab_fpNum when that text
			    // is non-empty.
			    lab_fqianming.text = top.familyName;
				if(string.IsNullOrEmpty(top.familyName)){
					lab_fpNum.transform.localPosition = new Vector3(151,0,0);
				}else{
					lab_fpNum.transform.localPosition = new Vector3(151,13,0);
				}
				// sex is split into two counts, so 12030 shows "12/30".
				lab_fpNum.text = (top.sex/1000)+"/"+(top.sex%1000);
			}
	}

    /// <summary>
    /// For types 0 and 1, the reward amount is swapped for a fixed explanation label. Other types
    /// show neither.
    /// </summary>
    public void setAwardTell()
    {
        lab_awradTell.gameObject.SetActive(true);
        lab_awrad.gameObject.SetActive(false);

        if (type == 1)
        {
            lab_awradTell.text = "奖励豆豆";
        }
        else if (type == 0)
        {
            lab_awradTell.text = "奖励豆豆";
        }
        else
        {
            lab_awradTell.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Scales by magnitude with a float division: 50 gives "0.5百", 500 gives "5百", 2500 gives
    /// "2.5千" and 30000 gives "3万".
    /// </summary>
    string getDouStr(int dou)
    {
    	string tell = string.Empty;
    	if(dou < 1000){
    		tell = dou/100f +"百";
    	}else if(dou<10000){
    		tell = dou/1000f +"千";
    	}else{
    		tell = dou/10000f +"万";
    	}
    	return tell;
    }

    public void ClickOnAwradTell()
    {
        HandleMessage.SendGetTopAwardTell(DontDestroy.game, type);
    }

	public void ClickOnTop()
	{
		// Type 5 rows pass uid, narrowed to int, to SendSeeFamily. All other rows open the player
		// profile.
		if (type == 5)
			HandleMessage.SendSeeFamily(DontDestroy.game, (int)uid);
		else
        	UISeeOther.SeeOther(DontDestroy.game, uid);
	}

	public void ClickOnJiangBei()
	{
		int mtype = type;
		// Only the first-place row asks for its own type's record; every other row sends 38.
		if (topIndex != 1)
			mtype = 38;

		HandleMessage.SendSeeTopJiLu(DontDestroy.game, mtype);
	}
}
