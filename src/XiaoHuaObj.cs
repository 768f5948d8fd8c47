using UnityEngine;

/// <summary>
/// Joke row of UIXiaoHua: the text and its likes, with a like button. The extra last row (no
/// joke) invites the player to submit one.
/// </summary>
public class XiaoHuaObj : MonoBehaviour {

	public UILabel lab_content;
	public UILabel lab_zan;
	public GameObject but_zan;

	private game.MXiaoHuaObj obj;
	private int zan;

	public void init(game.MXiaoHuaObj obj, int zan)
	{
		this.obj = obj;
		this.zan = zan;
		if (obj == null)
		{
			lab_content.text = "有好笑的段子？点击“我要分享”投稿给大家吧！";
			lab_zan.gameObject.SetActive(false);
			but_zan.SetActive(false);
			return;
		}
		lab_content.text = obj.content;
		lab_zan.gameObject.SetActive(true);
		lab_zan.text = zan.ToString();
		but_zan.SetActive(true);
	}

	/// <summary>
	/// Likes the joke (10_71) and counts it at once; one like per row.
	/// </summary>
	public void ClickOnZan()
	{
		if (obj == null)
		{
			return;
		}
		HandleMessage.SendSongXiaoHuaZan(DontDestroy.game, obj.id);
		zan++;
		lab_zan.text = zan.ToString();
		but_zan.SetActive(false);
	}
}
