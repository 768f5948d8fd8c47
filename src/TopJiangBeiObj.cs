/*
 * One entry in a trophy ranking display. init shows the name, the family name and a place label
 * for positions 0 to 4. It puts a head under tranRole, reusing the child named "headObj" if it
 * exists. Clicking the name opens that player's profile.
 */
using UnityEngine;
using game;

public class TopJiangBeiObj : MonoBehaviour {


	public Transform tranRole;
	public UILabel lab_name;
	public UILabel lab_fname;
	public UILabel lab_index;

	public GameObject obj_headPrefab;

	
	private long uid;

    public void init(MTopObj top, int index)
    {
        uid = top.uid;
        lab_name.text = top.name;

        // An empty family name leaves the label's previous text.
        if (!string.IsNullOrEmpty(top.familyName))
            lab_fname.text = top.familyName;

        string[] names = new string[5] { "前一位", "前二位", "前三位", "前四位", "前五位" };
        // index is a zero-based position: 0 shows 前一位, and any value outside 0 to 4 throws.
        lab_index.text = names[index];

        GameObject role = null;
        Transform trans = tranRole.Find("headObj");
        // The head is created once and named, so later init calls on this entry find and
        // reinitialise it instead of adding another.
        if (trans == null)
        {
            role = GameObject.Instantiate(obj_headPrefab) as GameObject;
            role.transform.parent = tranRole;
            role.name = "headObj";
        }
        else
            role = trans.gameObject;

        role.GetComponent<HeadObj>().init(top.uid, top.sex, top.head, top.viplevel, "mainheadbg");
        role.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
        role.transform.localPosition = new Vector3(0, 0, 0);
    }

    public void ClickOnName()
    {
        UISeeOther.SeeOther(DontDestroy.game, uid);
    }

}
