/*
 * Shows a window for sending an amount to another player described by an MSeeOtherObj.
 * ShowSongGold creates it from Prefabs/UISongGold only when no object named UISongGold exists,
 * then init stores the other player's uid and builds two heads from prefab_head, one for
 * Game.role.roleObj and one for the other player. ClickOnSong parses mInput and sends the amount
 * with that stored uid.
 */
using UnityEngine;
using game;

//显示转账界面
public class UISongGold : MonoBehaviour
{
	//头像预设
	public GameObject prefab_head;
	//我的头像
	public Transform tran_my;

	//赠送玩家头像
	public Transform tran_ot;

	//我的姓名
	public UILabel lab_name1;
	//对方玩家的姓名
	public UILabel lab_name2;

	public UIInput mInput;

	//对方玩家的uid
	private long uid;
	void Start ()
	{

	}
	private void init(MSeeOtherObj other)
	{
			uid = other.uid;
			lab_name1.text = Game.role.roleObj.name;
			lab_name2.text = other.name;

			GameObject go = GameObject.Instantiate(prefab_head) as GameObject;
			go.transform.parent = tran_my;
			go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			go.transform.localPosition = new Vector3 (0, 0, 0);
			int level = 0;
			// The player's own VIP level is shown only while vipLenTime is above zero, otherwise
			// 0; the other player's vipLevel is passed as given.
			if (Game.role.roleObj.vipLenTime > 0) {
					level = Game.role.roleObj.vipLev;
			}
			go.transform.GetComponent<HeadObj> ().init (0, Game.role.roleObj.sex, Game.role.roleObj.head, level, "mainheadbg");

			go = GameObject.Instantiate(prefab_head) as GameObject;
			go.transform.parent = tran_ot;
			go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			go.transform.localPosition = new Vector3 (0, 0, 0);
			go.transform.GetComponent<HeadObj> ().init (0, other.sex, other.head, other.vipLevel, "mainheadbg");
	}

	public void ClickOnSong(){
			if (!string.IsNullOrEmpty(mInput.value)) {
					int sNum = 0;
					// TryParse leaves sNum at 0 for text such as "abc" or a number too large for
					// int, so those get the same tip as an empty box.
					int.TryParse(mInput.value, out sNum);
					if (sNum == 0) {
						DontDestroy.ShowTips("请输入您要赠送的欢乐币数量");
						return;
					}
					HandleMessage.SendSongGold(DontDestroy.game, uid, sNum);
					// The box is cleared only after a send, so a rejected entry stays for editing.
					mInput.value = "";
					mInput.isSelected = false;
			} else {
					DontDestroy.ShowTips("请输入您要赠送的欢乐币数量");
			}

	}
	public void ClickOnClose()
	{
			Destroy (this.gameObject);
	}

	public static void ShowSongGold(MSeeOtherObj other)
	{
			GameObject obj = GameObject.Find("UISongGold");
			if (obj != null) {
					return;
			}
			obj = Instantiate(Resources.Load("Prefabs/UISongGold")) as GameObject;
			obj.name = "UISongGold";
			obj.transform.localScale = new Vector3 (1, 1, 1);
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			obj.GetComponent<UISongGold> ().init (other);
	}
}
