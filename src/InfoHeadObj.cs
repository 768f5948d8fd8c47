using UnityEngine;

/// <summary>
/// One avatar choice of UIInfoHead; a click picks it.
/// </summary>
public class InfoHeadObj : MonoBehaviour {

	public UIInfoHead infoHead;
	public UISprite spx_head;

	private int head;

	/// <summary>
	/// sex 1 uses the male icon set, anything else the female one (as UIInfoHead does).
	/// </summary>
	public void init(int sex, int head)
	{
		this.head = head;
		string headLeft = "icon_nv";
		if (sex == 1)
		{
			headLeft = "icon_nan";
		}
		spx_head.spriteName = headLeft + head;
	}

	public void ClickOnHead()
	{
		infoHead.ChoiseHead(head);
	}
}
