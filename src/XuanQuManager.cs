using System.Collections.Generic;
using UnityEngine;
using game;

/// <summary>
/// Area list of the lobby (on the MainMenu object): one UIXuanQu row per area of the server, live
/// online counts, and the rejoin of an unfinished room after login.
/// </summary>
public class XuanQuManager : MonoBehaviour {

	/// <summary>
	/// Parent of the rows, named "XuanQuObj" + area id.
	/// </summary>
	public Transform tran_changs;
	public GameObject prefab_xuanqu;

	/// <summary>
	/// Builds or refreshes one row per area of Game.role.serverObj; rows of areas no longer listed go.
	/// </summary>
	public void initXuanQu()
	{
		if (Game.role.serverObj == null)
		{
			return;
		}
		List<MChangObj> changs = Game.role.serverObj.changs;
		List<string> names = new List<string>();
		for (int i = 0; i < changs.Count; i++)
		{
			MChangObj chang = changs[i];
			string rowName = "XuanQuObj" + chang.id;
			names.Add(rowName);
			Transform child = tran_changs.Find(rowName);
			GameObject row = null;
			if (child == null)
			{
				row = Instantiate(prefab_xuanqu) as GameObject;
			}
			else
			{
				row = child.gameObject;
			}
			row.name = rowName;
			row.transform.parent = tran_changs;
			row.transform.localScale = new Vector3(1, 1, 1);
			row.transform.localPosition = new Vector3(0, 0, 0);
			row.GetComponent<UIXuanQu>().init(chang, this);
		}
		for (int i = 0; i < tran_changs.childCount; i++)
		{
			GameObject old = tran_changs.GetChild(i).gameObject;
			if (!names.Contains(old.name))
			{
				Destroy(old);
			}
		}
		tran_changs.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Rejoins room roomId (reconnId of the login reply): asks the lobby server for the room's table
	/// server in the area last played (area 0 counts as 1, as in UIXuanQu); its 10_77 answer logs
	/// in through LoginLogicObj.
	/// </summary>
	public void reconnRoom(int roomId)
	{
		if (roomId == 0)
		{
			return;
		}
		int type = Game.role.roleObj.beforQu;
		if (type <= 0)
		{
			type = 1;
		}
		HandleMessage.SendGoShareServer(DontDestroy.game, type, roomId, 0);
	}

	/// <summary>
	/// onlines[i] is the count of the i-th area of Game.role.serverObj.changs.
	/// </summary>
	public void updateChangOnlines(List<int> onlines)
	{
		if (onlines == null || Game.role.serverObj == null)
		{
			return;
		}
		List<MChangObj> changs = Game.role.serverObj.changs;
		for (int i = 0; i < changs.Count && i < onlines.Count; i++)
		{
			Transform row = tran_changs.Find("XuanQuObj" + changs[i].id);
			if (row != null)
			{
				row.GetComponent<UIXuanQu>().updateOnline(onlines[i]);
			}
		}
	}
}
