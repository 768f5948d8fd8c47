/*
 * Parses a JSON list of games and shows it in one reusable window. ShowMoreGame shows a tip and
 * stops when it finds no non-empty list. Otherwise it finds the window named UIMoreGame or loads
 * its prefab, and init rebuilds one row per object entry before asking the grid to lay the rows
 * out.
 */
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

/// <summary>
/// More-games list: one MoreGameObj row per game of the platform's list.
/// </summary>
public class UIMoreGame : MonoBehaviour {

	public Transform tran_list;
	public GameObject prefab_moregame;

	private void init(List<object> games)
	{
		// Destroy takes effect at the end of the frame, so childCount and the child indices stay
		// fixed while this loop runs.
		for (int i = 0; i < tran_list.childCount; i++)
		{
			Destroy(tran_list.GetChild(i).gameObject);
		}
		for (int i = 0; i < games.Count; i++)
		{
			Dictionary<string, object> item = games[i] as Dictionary<string, object>;
			// Entries that are not JSON objects are skipped, so row names can have gaps: entries 0
			// and 2 give MoreGameObj0 and MoreGameObj2.
			if (item == null)
			{
				continue;
			}
			GameObject row = Instantiate(prefab_moregame) as GameObject;
			row.name = "MoreGameObj" + i;
			row.transform.parent = tran_list;
			row.transform.localScale = new Vector3(1, 1, 1);
			row.transform.localPosition = new Vector3(0, 0, 0);
			row.GetComponent<MoreGameObj>().init(getString(item, "name"), getString(item, "tell"), getString(item, "iconurl"), getString(item, "downurl"));
		}
		tran_list.GetComponent<UIGrid>().repositionNow = true;
	}

	private static string getString(Dictionary<string, object> item, string key)
	{
		object value;
		// A missing or null value becomes an empty string, and any other value goes through
		// ToString, so a number 3 becomes "3".
		if (item.TryGetValue(key, out value) && value != null)
		{
			return value.ToString();
		}
		return string.Empty;
	}

	/// <summary>
	/// json is {"array": [{"name", "tell", "iconurl", "downurl"}, ...]}; an unreadable or empty
	/// list shows a tip instead.
	/// </summary>
	public static void ShowMoreGame(string json)
	{
		List<object> games = null;
		Dictionary<string, object> root = Json.Deserialize(json) as Dictionary<string, object>;
		if (root != null && root.ContainsKey("array"))
		{
			games = root["array"] as List<object>;
		}
		if (games == null || games.Count == 0)
		{
			DontDestroy.ShowTips("更多功能，敬请期待！");
			return;
		}
		GameObject obj = GameObject.Find("UIMoreGame");
		if (obj == null)
		{
			obj = Instantiate(Resources.Load("Prefabs/UIMoreGame")) as GameObject;
		}
		obj.name = "UIMoreGame";
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UIMoreGame>().init(games);
	}

	public void ClickOnClose()
	{
		Destroy(gameObject);
	}
}
