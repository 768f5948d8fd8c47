using UnityEngine;
using game;

/// <summary>
/// Match record (战绩): one RoleJiLuObj row per game of a player's record, newest first.
/// </summary>
public class UIRoleJiLu : MonoBehaviour {

	public Transform tran_list;
	public GameObject prefab_rolejilu;
	public GameObject obj_none;

	/// <summary>
	/// True while the own record has been asked for, so an empty reply shows an empty list
	/// instead of asking again.
	/// </summary>
	private static bool asking = false;

	private void init(MRoleJiLuObj jilu)
	{
		// Rows of an earlier showing go at the end of the frame.
		for (int i = 0; i < tran_list.childCount; i++)
		{
			Destroy(tran_list.GetChild(i).gameObject);
		}
		if (jilu == null || jilu.jilvs.Count == 0)
		{
			obj_none.SetActive(true);
			return;
		}
		obj_none.SetActive(false);
		int index = 0;
		for (int i = jilu.jilvs.Count - 1; i >= 0; i--)
		{
			GameObject row = Instantiate(prefab_rolejilu) as GameObject;
			row.name = "RoleJiLuObj" + index;
			row.transform.parent = tran_list;
			row.transform.localScale = new Vector3(1, 1, 1);
			row.transform.localPosition = new Vector3(0, 0, 0);
			row.GetComponent<RoleJiLuObj>().init(jilu.jilvs[i]);
			index++;
		}
		tran_list.GetComponent<UIGrid>().repositionNow = true;
	}

	private static void show(MRoleJiLuObj jilu)
	{
		GameObject obj = GameObject.Find("UIRoleJiLu");
		if (obj == null)
		{
			obj = Instantiate(Resources.Load("Prefabs/UIRoleJiLu")) as GameObject;
		}
		obj.name = "UIRoleJiLu";
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UIRoleJiLu>().init(jilu);
	}

	/// <summary>
	/// Shows the player's own record; while it is not cached it is asked for (10_60 with uid 0),
	/// and the reply calls this again.
	/// </summary>
	public static void ShowRoleJiLu()
	{
		if (Game.role.roleJiLu == null && !asking)
		{
			asking = true;
			HandleMessage.SendSeeRoleJiLu(DontDestroy.game, 0);
			return;
		}
		asking = false;
		show(Game.role.roleJiLu);
	}

	/// <summary>
	/// Shows another player's record (not cached).
	/// </summary>
	public static void ShowRoleJiLuByJiLu(long uid, MRoleJiLuObj jilu)
	{
		show(jilu);
	}

	public void ClickOnClose()
	{
		Destroy(gameObject);
	}
}
