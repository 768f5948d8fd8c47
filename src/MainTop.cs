/*
 * Runs the leaderboard window: each of five tabs selects one ranking list from Game.role.topData,
 * plus the player's own entry from myList. init reuses rows named "TopObj{i}" under listTran,
 * creates any that are missing, hides the extras and asks the UIGrid to lay them out again.
 * initData creates the "UITop" window once and shows tab 0, while ShowTop sends a request.
 */
using System;
using System.Collections.Generic;
using game;
using UnityEngine;

public class MainTop : MonoBehaviour
{//排行榜UI

    private int type;//排行榜类型
    public Transform listTran;//排行榜列表列
    public GameObject TopObjPrefab;//单个排行榜对象
    public Transform tran_myTop;//自己的排名
    private GameObject myTopObj;
    public Transform tran_second;

    void Awake()
    {
        List<string> titles = new List<string> { "icon_title_rib", "icon_title_jifen", "icon_title_tuhao", "icon_title_rqzong", "icon_title_jifenzong" };
        UISecondBG.AddSecondBg(5, tran_second, gameObject, "icon_title_top", titles);
    }

    //构建排行榜数据
    private void init(int type)
    {
        if (Game.role.topData == null)
        {
            return;
        }
        // myList is read at indexes 0 to 4, so fewer than five entries leave the view unchanged.
        if (Game.role.topData.myList.Count <= 4)
        {
            return;
        }
        if (type == 1)
        {
            string week = DateTime.Now.DayOfWeek.ToString();
        }
        MTopObj myTop = null;
        // Tab to myList index: 0→4, 1→0, 2→2, 3→1, 4→3; any other type leaves myTop null.
        if (type == 0)
        {
            myTop = Game.role.topData.myList[4];//积分
        }
        else if (type == 1)
        {
            myTop = Game.role.topData.myList[0];
        }
        else if (type == 2)
        {
            myTop = Game.role.topData.myList[2];//胜场
        }
        else if (type == 3)
        {
            myTop = Game.role.topData.myList[1];
        }
        else if (type == 4)
        {
            myTop = Game.role.topData.myList[3];//积分
        }
        // The own-rank row is created once and reused across tab switches.
        if (myTopObj == null)
        {
            myTopObj = Instantiate(TopObjPrefab) as GameObject;
            myTopObj.transform.parent = tran_myTop;
            myTopObj.transform.localScale = new Vector3(1, 1, 1);
            myTopObj.transform.localPosition = new Vector3(0, 0, 0);

        }
        myTopObj.GetComponent<TopObj>().init(type, myTop, "icon_topself", false);
        myTopObj.GetComponent<TopObj>().setAwardTell();

        List<MTopObj> tops = new List<MTopObj>();
        // Type 3, and any type not listed, falls through to zhanList.
        if (type == 1)
        {
            tops = Game.role.topData.jifenList;
        }
        else if (type == 2)
        {
            tops = Game.role.topData.winList;
        }
        else if (type == 4)
        {
            tops = Game.role.topData.jfAllList;
        }
        else if (type == 0)
        {
            tops = Game.role.topData.jifendayList;
        }
        else
        {
            tops = Game.role.topData.zhanList;
        }

        for (int i = 0; i < tops.Count; i++)
        {
            string name = "TopObj" + i;
            Transform child = listTran.Find(name);
            GameObject row = null;
            // Rows are found by name so earlier rows are reused; only missing ones are
            // instantiated.
            if (child == null)
            {
                row = Instantiate(TopObjPrefab) as GameObject;
            }
            else
            {
                row = child.gameObject;
                row.transform.localScale = new Vector3(1, 1, 1);
            }
            row.name = name;
            row.transform.parent = listTran;
            row.SetActive(true);
            string headName = null;
            bool isOther = false;
            // On tab 0, the 38th row (i == 37) gets its own head sprite and the isOther flag.
            if (type == 0 && i == 37)
            {
                headName = "icon_topshouwei";
                isOther = true;
            }
            // The first row on tabs 0, 1 and 2 is flagged isOther.
            if (i == 0 && type <= 2)
            {
                isOther = true;
            }
            row.GetComponent<TopObj>().init(type, tops[i], headName, isOther);
            row.transform.localScale = new Vector3(1, 1, 1);
        }


        // Surplus rows are hidden, not destroyed, e.g. after 50 rows a 30-entry list hides
        // TopObj30 through TopObj49 for later reuse.
        if (tops.Count < listTran.childCount)
        {
            for (int i = tops.Count; i < listTran.childCount; i++)
            {
                string childName = "TopObj" + i;
                Transform child = listTran.Find(childName);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
        // The grid lays out again because rows were shown, hidden or added.
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }
    public void ClickOnTitle(int index)
    {
        if (index == 10) { ClickOnClose(); return; }
        init(index);
    }
    public void ClickOnClose()
    {
        Destroy(gameObject);
    }
    public static void initData()
    {//初始化排行榜数据
        GameObject uiTop = GameObject.Find("UITop");
        // If the window is already open, it returns without refreshing its data.
        if (uiTop != null)
        {

            return;
        }
        uiTop = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UITop")) as GameObject;

        uiTop.name = "UITop";
        uiTop.transform.localScale = new Vector3(1, 1, 1);
        uiTop.transform.localPosition = new Vector3(0, 0, 0);
        uiTop.GetComponent<MainTop>().init(0);
    }
    public static void ShowTop()
    {
        HandleMessage.SendSeeTop(DontDestroy.game);
    }

}
