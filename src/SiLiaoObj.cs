/*
 * Drives the private-chat entry widget. Every frame, Update mirrors Game.role.siLiaoNoSeeNum into
 * an unread badge, refreshes a clock label and hides the message tip once it has been up long
 * enough. showTips fills and reveals that tip, stamps its show time and plays the "msgtips" sound.
 * ClickOnTips then opens the sender's profile using the uid stored by showTips.
 */
using UnityEngine;
using System;
using game;

public class SiLiaoObj : MonoBehaviour
{
    public GameObject num;

    private UILabel lab_num;
    public UILabel lab_time;

    public GameObject obj_tips;
    public UILabel lab_name;
    public UILabel lab_tips;

    private long uid;

    private long showTipsTime = 0;


    void Start()
    {
        // Update writes lab_num whenever there are unread messages, so it relies on this lookup
        // having run first.
        lab_num = num.GetComponentInChildren<UILabel>();
    }

    public void showTips(long uid, string name, string tips)
    {
        if (!obj_tips.activeSelf)
            obj_tips.SetActive(true);

        this.uid = uid;
        // Update measures the tip's age from these ticks, so each new tip restarts its timer.
        showTipsTime = DateTime.Now.Ticks;
        if (!string.IsNullOrEmpty(name))
        {
            lab_name.gameObject.SetActive(true);
            lab_name.text = name;
        }
        else
        {
            lab_name.gameObject.SetActive(false);
        }

        lab_tips.text = tips;

        GameObject.Find("DontDestroy").GetComponent<TipsSoundManager>().PlaySound("msgtips");
    }

    void Update()
    {
        if (Game.role.siLiaoNoSeeNum == 0 && num.activeSelf)
            num.SetActive(false);
        else if (Game.role.siLiaoNoSeeNum > 0)
        {
            num.SetActive(true);
            lab_num.text = Game.role.siLiaoNoSeeNum + "";
        }

        // Only the minute is zero-padded: 9:05 shows as "9:05" and 14:30 as "14:30".
        DateTime time = System.DateTime.Now;
		string min = time.Minute.ToString();
		if(time.Minute < 10){
			min = "0"+min;
		}
        lab_time.text = time.Hour + ":" + min;

        if (obj_tips.activeSelf)
        {
            long nowTime = DateTime.Now.Ticks;
            // Integer division drops the fraction, so the tip hides only once six whole seconds
            // have passed; at 5.9 s miao is 5 and the tip stays.
            int miao = (int)((nowTime - showTipsTime) / TimeSpan.TicksPerSecond);
            if (miao > 5){
                obj_tips.SetActive(false);
            }
        }
    }

    public void ClickOnTips(){
        // Uids of 100 or below open no profile.
        if (uid <= 100){
			return ;
		}
        UISeeOther.SeeOther(DontDestroy.game, uid);
    }

    public void ClickOnSiLiao()
    {
        UIWorldChat.ShowSiLiao(0, null);
    }

}
