/*
 * Fills one row of a red-packet result list with the receiver's name and amount. It marks the row
 * as the largest or the smallest share, and clicking the name opens that receiver's profile.
 */
using game;
using UnityEngine;

public class HongBaoGetObj : MonoBehaviour {

    public UILabel lab_name;
    public UILabel lab_gold;
    public GameObject obj_max;
    public GameObject obj_min;
    private long uid;
    private GameObject obj_more;

    public void init(long uid,int gold,string name,bool max,bool min,GameObject obj_more)
    {
        this.obj_more = obj_more;
        this.uid = uid;
        lab_gold.text = gold+ "币";
        lab_name.text = name;
        // The largest-share mark takes priority: when both flags are true, only that mark is
        // shown.
        if (max)
        {
            obj_max.SetActive(true);
            obj_min.SetActive(false);
        }
        else
        {
            obj_max.SetActive(false);
            if (min)
            {
                obj_min.SetActive(true);
            }
            else 
            {
                obj_min.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 点击姓名跳转查看用户信息
    /// </summary>
    public void ClickOnName( )
    {
        UISeeOther.SeeOther(DontDestroy.game, uid);
        // Destroys the object passed to init, so that popup closes once the profile opens.
        Destroy(this.obj_more);
    }
	
}
