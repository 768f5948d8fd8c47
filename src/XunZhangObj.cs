using UnityEngine;

/// <summary>
/// Badge (勋章) cell. In the own badge grid a click wears the badge; anywhere else it asks for
/// the badge's explanation.
/// </summary>
public class XunZhangObj : MonoBehaviour {

	public UISprite spx_xz;
	public UILabel lab_name;

	private long uid;
	private game.MCJObj cj;
	private int type;

	/// <summary>
	/// uid -1 is the player's own; type 1 is the own badge grid, 0 a worn slot.
	/// </summary>
	public void init(long uid, game.MCJObj cj, int type)
	{
		this.uid = uid;
		this.cj = cj;
		this.type = type;
		spx_xz.spriteName = "cj" + cj.img;
		lab_name.text = cj.name;
	}

	public void ClickOnXunZhang()
	{
		if (uid == -1 && type == 1)
		{
			HandleMessage.SendShowXunZhang(cj.id);
		}
		else
		{
			HandleMessage.SendGetXunZhangTips(uid, cj.id);
		}
	}
}
