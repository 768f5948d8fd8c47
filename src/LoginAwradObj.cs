/*
 * Fills one daily login reward slot with its day number, amount, background and check mark.
 */
using game;
using UnityEngine;

public class LoginAwradObj : MonoBehaviour
{
    public UISprite spx_bg;
    public UILabel lab_day;
    public UILabel lab_num;
    public GameObject obj_gou;
    /// <summary>
    /// has 1为已经签到，0未到
    /// </summary>
    public void init(int has,int day,int num,bool showGou)
    {
        // day is zero-based, so day 0 shows "第1天".
        lab_day.text = "第"+(day+1) + "天";
        lab_num.text = "+" + num;
        spx_bg.spriteName = "icon_login"+has;
        if (has == 1)
        {
            lab_num .color = new Color(0.6117647f, 0.37254903f, 0.32156864f);
        }
        // The check mark is only ever turned on here, so with false it keeps the prefab's state.
        if(showGou) obj_gou.SetActive(true);
    }
}
