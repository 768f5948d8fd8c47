/*
 * Shows the player's name and head sprite from Game.role.roleObj, and hides the edit-info entry
 * under RoleInfo once a phone number is bound.
 */
using UnityEngine;
using game;

public class RoleInfoObj : MonoBehaviour
{
    public UILabel lab_name;
    public UISprite spx_head;
    void Start()
    {
        init();
        Transform tran_xiugaiinfo = transform.Find("RoleInfo/xiugaiinfo");
        // The edit-info entry is hidden once a phone number is bound.
        if (tran_xiugaiinfo != null && Game.role.roleObj != null && Game.role.roleObj.phone != 0)
        {
            tran_xiugaiinfo.gameObject.SetActive(false);
        }
    }
    public void init()
    {
        // With no role loaded, the labels keep their current values.
        if (Game.role.roleObj == null)
        {
            return;
        }
        lab_name.text = Game.role.roleObj.name;
        string head = "icon_nv";
        // sex 1 picks the male prefix, and the head number is appended as-is, e.g. head 4 gives
        // icon_nan4.
        if (Game.role.roleObj.sex == 1)
        {
            head = "icon_nan";
        }
        spx_head.spriteName = head + Game.role.roleObj.head;
    }
}
