using UnityEngine;
using game;

/// <summary>
/// Table-skin shop: one PiFuObj row per skin of Game.role.pifuList, to buy or use.
/// </summary>
public class UIPiFu : MonoBehaviour {

	public Transform tran_list;
	public GameObject prefab_pifu;

	private void init()
	{
		for (int i = 0; i < tran_list.childCount; i++)
		{
			Destroy(tran_list.GetChild(i).gameObject);
		}
		if (Game.role.pifuList == null)
		{
			return;
		}
		// At the table the skin on show hides its own buttons.
		GameTypeManager manager = null;
		if (Application.loadedLevelName.Equals("GameScene"))
		{
			GameObject ui = GameObject.Find("GameScene/Camera/UI");
			if (ui != null)
			{
				manager = ui.GetComponent<GameTypeManager>();
			}
		}
		for (int i = 0; i < Game.role.pifuList.Count; i++)
		{
			MPiFuObj pifu = Game.role.pifuList[i];
			GameObject row = Instantiate(prefab_pifu) as GameObject;
			row.name = "PiFuObj" + pifu.image;
			row.transform.parent = tran_list;
			row.transform.localScale = new Vector3(1, 1, 1);
			row.transform.localPosition = new Vector3(0, 0, 0);
			row.GetComponent<PiFuObj>().init(pifu, manager);
		}
		tran_list.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Opens the skin screen, or refreshes it when already open.
	/// </summary>
	public static void ShowPifuManager()
	{
		GameObject obj = GameObject.Find("UIPiFu");
		if (obj == null)
		{
			obj = Instantiate(Resources.Load("Prefabs/UIPiFu")) as GameObject;
		}
		obj.name = "UIPiFu";
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UIPiFu>().init();
	}

	public void ClickOnClose()
	{
		Destroy(gameObject);
	}
}
