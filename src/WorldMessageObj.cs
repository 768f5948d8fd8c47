using UnityEngine;

/// <summary>
/// Chat row of the world, family and all-chat lists and of the lobby ticker: sender and text, and
/// the time of the message.
/// </summary>
public class WorldMessageObj : MonoBehaviour {

	public UILabel lab_message;
	public UILabel lab_time;

	/// <summary>
	/// index is the row's place in its list (-1 for the lobby ticker).
	/// </summary>
	public void init(game.GFriend.Msg_20_7_ body, int index)
	{
		if (string.IsNullOrEmpty(body.name))
		{
			lab_message.text = body.tell;
		}
		else
		{
			lab_message.text = body.name + "：" + body.tell;
		}
		lab_time.text = CommonUtils.getShowTime(body.time);
	}
}
