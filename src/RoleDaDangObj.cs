/*
 * Fills one match-record row with a name, a win or lose icon, a time built from two packed numbers
 * and a head object reused across calls; clicking the name opens that player's profile.
 */
using game;
using UnityEngine;

public class RoleDaDangObj : MonoBehaviour
{
	public UILabel lab_name;
	public Transform tran_head;
	public GameObject obj_headPrefab;
	public UILabel lab_time;
	public UISprite spx_win;
	
	private long uid;
	private UIRoleJiLu uiJiLu;

	public void init(MTopObj top)
	{
		uiJiLu = uiJiLu;
		uid = top.uid;
		lab_name.text = top.name;
		if (top.index == 1)
		{
			spx_win.spriteName = "icon_win";
		}
		else
		{
			spx_win.spriteName = "icon_false";
		}
		// value holds two fields, value / 100 and value % 100, each padded to two digits, e.g.
		// 1405 gives "14:05".
		lab_time.text = getTime(top.value / 100) + ":" + getTime(top.value % 100);

	
		GameObject head = null;
		// The head is found by name so repeated init calls reuse one object instead of adding
		// more.
		var oldHead = tran_head.Find("headObj");
		if (oldHead == null)
		{

			head = Object.Instantiate(obj_headPrefab) as GameObject;
			head.transform.parent = tran_head;
			head.name = "headObj";
		}
		else
		{
			head = oldHead.gameObject;
		}
		head.GetComponent<HeadObj>().init(top.uid, top.sex, top.head, top.viplevel, "mainheadbg");
		// Scale and position are set after parenting, because the parent setter keeps the world
		// transform.
		head.transform.localScale = new Vector3(0.6f, 0.6f, 1);
		head.transform.localPosition = new Vector3(0f, 0f, 0f);
	}
	private string getTime(int num)
	{
		string re = string.Empty + num;
		if (num < 10)
		{
			re = "0" + num;
		}
		return re;
	}
	public void ClickOnName()
	{
		UISeeOther.SeeOther(DontDestroy.game, uid);
	}
}
