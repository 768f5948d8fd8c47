using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared frame of the second-level windows (help, store, jokes, rankings): a title and a row of
/// TitleObj tabs. A tab click is highlighted here and forwarded to the owner's ClickOnTitle(index);
/// the close button forwards index 10, which every owner takes as close.
/// </summary>
public class UISecondBG : MonoBehaviour {

	public UISprite spx_title;
	public Transform tran_titles;
	public GameObject prefab_title;

	private GameObject owner;
	private List<TitleObj> titles = new List<TitleObj>();

	/// <summary>
	/// Puts the frame under parent for owner; type names the calling screen (2 help, 3 store,
	/// 4 jokes, 5 rankings). The first tab starts selected.
	/// </summary>
	public static void AddSecondBg(int type, Transform parent, GameObject owner, string titleSprite, List<string> tabSprites)
	{
		GameObject obj = Instantiate(Resources.Load("Prefabs/UISecondBG")) as GameObject;
		obj.name = "UISecondBG";
		obj.transform.parent = parent;
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UISecondBG>().init(owner, titleSprite, tabSprites);
	}

	private void init(GameObject owner, string titleSprite, List<string> tabSprites)
	{
		this.owner = owner;
		spx_title.spriteName = titleSprite;
		titles.Clear();
		for (int i = 0; i < tabSprites.Count; i++)
		{
			GameObject tab = Instantiate(prefab_title) as GameObject;
			tab.name = "TitleObj" + i;
			tab.transform.parent = tran_titles;
			tab.transform.localScale = new Vector3(1, 1, 1);
			tab.transform.localPosition = new Vector3(0, 0, 0);
			TitleObj title = tab.GetComponent<TitleObj>();
			title.init(this, tabSprites[i], i, i == 0);
			titles.Add(title);
		}
		tran_titles.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Selects tab index without telling the owner (the owner calls it from its own tab switch).
	/// </summary>
	public void setTitle(int index)
	{
		for (int i = 0; i < titles.Count; i++)
		{
			titles[i].setBClick(i == index);
		}
	}

	/// <summary>
	/// A tab was clicked (from TitleObj).
	/// </summary>
	public void ClickOnTitle(int index)
	{
		setTitle(index);
		if (owner != null)
		{
			owner.SendMessage("ClickOnTitle", index);
		}
	}

	public void ClickOnClose()
	{
		if (owner != null)
		{
			owner.SendMessage("ClickOnTitle", 10);
		}
	}
}
