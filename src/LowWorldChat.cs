/*
 * Shows the newest world chat message in a one-line strip and an unread badge capped at 99.
 * Tapping the strip opens the full world chat.
 */
using game;
using GFriend = game.GFriend;
using UnityEngine;

public class LowWorldChat : MonoBehaviour
{

    public GameObject MessageObjPrefab;//预制对象
    GameObject messageObj;
    public GameObject noSee;
    public UILabel lab_num;
    void Start()
    {
        // Built once in Start; updateMsg reuses this row, so it must not be called before Start.
        messageObj = Instantiate(MessageObjPrefab) as GameObject;
        messageObj.transform.parent = transform;
        messageObj.transform.localPosition = new Vector3(55, -43, 0);
        messageObj.transform.localScale = new Vector3(1, 1, 1);

        messageObj.transform.Find("bg").gameObject.SetActive(false);
        WorldMessageObj obj = messageObj.GetComponent<WorldMessageObj>();
        // Shows the last entry of worldLiaoList. When the list is empty the row stays blank until
        // updateMsg is called.
        if (Game.role.worldLiaoList.Count > 0)
        {
            obj.init(Game.role.worldLiaoList[Game.role.worldLiaoList.Count - 1],-1);
        }
        obj.lab_message.width = 1040;
        obj.lab_time.gameObject.SetActive(false);
    }

    void Update()
    {
        // The badge is hidden only at exactly 0; a negative count leaves it as it is.
        if (Game.role.labaNoSeeNum == 0 && noSee.activeSelf)
        {
            noSee.SetActive(false);
        }
        else if (Game.role.labaNoSeeNum > 0)
        {
            noSee.SetActive(true);
            int shownNum = Game.role.labaNoSeeNum;
            // Counts above 99 are shown as 99.
            if (shownNum > 99)
            {
                shownNum = 99;
            }
            lab_num.text = shownNum.ToString();
        }
    }

    public void updateMsg(GFriend.Msg_20_7_ body)
    {
        //消息
        messageObj.GetComponent<WorldMessageObj>().init(body,-1);
    }

    public void ClickOnLaba()
    {
        UIWorldChat.ShowWorldChat(1);
    }
}
