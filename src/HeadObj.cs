/*
 * Draws a player's head icon from sex and head number, with a VIP badge and a background sprite,
 * and handles clicks on it. A click goes to an event owner when one is registered with
 * setEventType. Otherwise it opens the player's profile, unless the uid is 0.
 */
using game;
using UnityEngine;

public class HeadObj : MonoBehaviour
{
    public UISprite spx_head;
    public UISprite spx_bg;
    public UISprite spx_vip;
    private long uid;
    private int eventType;
    private GameObject eventObj;

    public void init(long uid, int sex, int head, int viplevel, string bg)
    {
        this.uid = uid;
        string icon_sex = "icon_nv";
        if (sex == 1)
        {
            icon_sex = "icon_nan";
        }
        // The sprite is built from sex and head number: sex 1 with head 3 gives "icon_nan3", and
        // any other sex gives "icon_nv3".
        spx_head.spriteName = icon_sex + head;
        if (viplevel > 0)
        {
            spx_vip.gameObject.SetActive(true);
            spx_vip.spriteName = "icon_vip" + viplevel;
        }
        else
        {
            spx_vip.gameObject.SetActive(false);
        }

        spx_bg.spriteName = bg;
    }
    /// <summary>
    /// Only type 1 does anything: it swaps the head's UIButton for UIButtonMessage. Any other value
    /// leaves both as they are.
    /// </summary>
    public void setClickType(int type)
    { 
        if(type == 1)
        {
            spx_head.GetComponent<UIButton>().enabled = false;
            spx_head.GetComponent<UIButtonMessage>().enabled = true;
        }
     }

    public void ClickOnHead()
    {
        // Once an owner and a non-zero type are set, the click never opens a profile. Only type 1
        // is forwarded, to PlayObj, and other types swallow the click.
        if (eventObj!=null&&eventType!=0) {//事件挂载点
            if(eventType == 1)
                eventObj.GetComponent<PlayObj>().ClickOnHead();
            return;
        }

        if (uid != 0) 
        {
            UISeeOther.SeeOther(DontDestroy.game, uid);
        }
       
    }

    public void ClickOnVip()
    {
        // Sends the stored uid as is, including 0 for an empty head.
        HandleMessage.SendGetVipTell(uid);
    }

    public void setEventType(GameObject eventObj,int eventType)
    {
        this.eventType = eventType;
        this.eventObj = eventObj;
    }
}
