/*
 * Runs the store window, where each header tab maps to a good type and init either rebuilds the
 * grid of goods of that type from Game.role.goodList or shows the flash-sale panel in its place.
 * The static ShowStore methods record the type to open in saveType and an optional good to show in
 * saveInfoGoodId, then send a request that depends on whether goods are loaded yet. ShowStoreUI
 * opens or reuses the "UIStore" object and calls init with saveType. While the flash sale is
 * shown, Update refreshes its countdown and toggles the sale button. Payment hints depend on
 * platform, Game.plamId and whether Game.version is ahead of the server's curSevVersion.
 */
using UnityEngine;
using game;
using System.Collections.Generic;
using System;
public class MainStore : MonoBehaviour
{//商城对象UI，及逻辑处理
    public static string AppId = "YOUR_APP_ID";
    public static string AppKey = "YOUR_APP_KEY";//加密key
    private int type;//标题类型
    public Transform listTran;//商品列表列
    public GameObject obj_miaosha;  //秒杀条件控件
    public GameObject StoreObjPrefab;//单个商店对象预设
    public GameObject goodInfo;//当前点击的商品详细信息
    /// <summary>
    /// Tick stamp of the last countdown refresh; DateTime ticks are 100 ns, so 10,000,000 ticks
    /// make one second.
    /// </summary>
    private long beforTime = DateTime.Now.Ticks;//开始的时间
    public UILabel lab_tips;//提示文字对象
    public GameObject obj_zfb;
    private MyIOSPay iosPay = null;
    public GameObject menu;
    /// <summary>
    /// Static, so it outlives each store instance; the default 3 is the good type that ClickOnTitle
    /// maps to tab index 0.
    /// </summary>
    private static int saveType = 3;//打开商店时，默认显示的标题类型
    /// <summary>
    /// Zero means no good is preselected; init opens the matching good's details once and then
    /// resets this to zero.
    /// </summary>
    private static int saveInfoGoodId = 0;//打开是显示的商品详细信息
    public GameObject noVipMenu;
    public UISprite spx_miaoShaGood;
    public UILabel lab_miaoShaLenTime;
    public GameObject but_miaosha;
    public Transform tran_second;
    public UILabel lab_miaoShaTell;
    void Awake()
    {
        // The order of the icons is the tab index order that ClickOnTitle and the index mapping in
        // init both rely on.
        List<string> titles = new List<string> { "icon_title_bi", "icon_title_dou", "icon_title_daoju", "icon_title_daojuka", "icon_title_vip", "icon_title_miaosha" };

        // Under this condition the VIP icon is dropped, so tab index 4 shows the flash-sale icon.
        // ClickOnTitle(4) still calls init(1), and init's same condition turns type 1 into the
        // flash-sale view.
        if (Game.plamId < 10 && Game.version > Game.role.curSevVersion)
            titles = new List<string> { "icon_title_bi", "icon_title_dou", "icon_title_daoju", "icon_title_daojuka",  "icon_title_miaosha"  };

        UISecondBG.AddSecondBg(3, tran_second, gameObject, "icon_title_store", titles);
        setAndroidInit();
        setIosInit();
    }

    void Update()
    {
        // The countdown only runs on the flash-sale tab (type 4) while there is a sale, and the
        // label is refreshed at most once per whole second.
        if (type != 4 || Game.role.miaosha == null)
            return;
        long curTime = DateTime.Now.Ticks;
        // Integer division gives whole seconds, e.g. 25,000,000 elapsed ticks give 2 and 9,000,000
        // give 0, which skips the refresh.
        int len = (int)((curTime - beforTime) / 10000000);
        if (len < 1)
            return;
        // The stamp moves to the current time, not forward by whole seconds, so the leftover
        // fraction is dropped and the label refreshes roughly once a second.
        beforTime = curTime;
        setMiaoShaTimeText(curTime);
    }

    //设置秒杀倒计时文字
    void setMiaoShaTimeText(long curTime)
    {
        // Remaining seconds are lenTime minus the whole seconds since reveMiaoShaTime, a tick
        // stamp, e.g. lenTime 90 with 30.5 s elapsed gives 60.
        int len = Game.role.miaosha.lenTime - (int)((curTime - Game.role.reveMiaoShaTime) / 10000000);
        if (len <= 0)
        {
            len = 0;
            // The collider state is checked first so the button state is changed once when the
            // countdown ends, not on every refresh.
            if (!but_miaosha.GetComponent<BoxCollider>().enabled)
            {
                but_miaosha.GetComponent<BoxCollider>().enabled = true;
                but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
            }
        }
        else
        {
            // While time remains, the button is kept disabled, mirroring the expired branch.
            if (but_miaosha.GetComponent<BoxCollider>().enabled)
            {
                but_miaosha.GetComponent<BoxCollider>().enabled = false;
                but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            }
        }
        string lenText = string.Empty;

        // Builds HH:MM:SS with zero padding, e.g. len 3725 gives 1 h, 2 min, 5 s, so the text is
        // "01:02:05"; hours are not wrapped, so 100 hours or more show three digits.
        int hNum = len / 3600;
        if (hNum < 10)
        {
            lenText += "0" + hNum;
        }
        else
        {
            lenText += hNum;
        }
        int mNum = (len / 60) % 60;
        lenText += ":";
        if (mNum < 10)
        {
            lenText += "0" + mNum;
        }
        else
        {
            lenText += mNum;
        }

        int sNum = len % 60;
        lenText += ":";
        if (sNum < 10)
        {
            lenText += "0" + sNum;
        }
        else
        {
            lenText += sNum;
        }
		lab_miaoShaLenTime.text = lenText;
	}

    //点击秒杀
    public void ClickOnMiaoSha()
    {
        HandleMessage.sendMsg(DontDestroy.game, 10, 22, null);
    }

    //商品更新的时候
    public void updateMiaoSha()
    {
        // Refreshes only while the flash sale is on screen; this.type is 4 for both routes into
        // the flash-sale view.
        if (type == 4)
        {
            init(4);
        }
    }
    

    private void initMiaoSha()
    {
        if (Game.role.miaosha == null)
        {
            obj_miaosha.SetActive(false);
        }
        else
        {
            obj_miaosha.SetActive(true);
            lab_miaoShaTell.text = Game.role.miaosha.tell;
            spx_miaoShaGood.spriteName = Game.role.miaosha.goodImg;
            // A lenTime of 0 makes the sale button clickable at once; after this, Update keeps the
            // button in step with the countdown.
            if (Game.role.miaosha.lenTime == 0)
            {
                but_miaosha.GetComponent<BoxCollider>().enabled = true;
                but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
            }
            else
            {
                but_miaosha.GetComponent<BoxCollider>().enabled = false;
                but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            }

            // Also covers the type-1 route into the flash sale, which the type check in init does
            // not include.
            setZhiFuBaoTips();
        }

    }

    //构建商店类型的商品
    private void init(int type)
    {
        // With no goods loaded, the view and this.type stay unchanged.
        if (Game.role.goodList == null)
        {
            return;
        }
        // Both payment hints are hidden first, and setZhiFuBaoTips may switch one back on; on
        // non-iPhone platforms that method can only switch obj_zfb on, so this reset is what hides
        // it.
        lab_tips.gameObject.SetActive(false);
        obj_zfb.SetActive(false);
        
        if (type == 3 || type == 4)
        {
            setZhiFuBaoTips();
        }
        // Returns before this.type is set to the passed type, so both routes record 4, which
        // enables Update's countdown and updateMiaoSha's refresh.
        if (type == 4 || (Game.plamId < 10 && Game.version > Game.role.curSevVersion && type == 1))
        {
            listTran.gameObject.SetActive(false);
            initMiaoSha();
            // Either way the flash sale is shown, so its countdown and refreshes run (type 4).
            this.type = 4;
            return;
        }
        else
        {
            obj_miaosha.SetActive(false);
        }
        listTran.gameObject.SetActive(true);
        goodInfo.SetActive(false);
        List<MGoodObj> goods = new List<MGoodObj>();
        foreach (MGoodObj good in Game.role.goodList)
        {
            if (good.type == type)
            {
                goods.Add(good);
            }
        }
        if (listTran.childCount > 0)
        {
            for (int i = 0; i < listTran.childCount; i++)
            {
                Transform child = listTran.GetChild(i);
                if (child != null)
                {
                    UnityEngine.Object.Destroy(child.gameObject);
                }
            }
        }
        for (int i = 0; i < goods.Count; i++)
        {
            string name = "StoreObj" + i;
            Transform temTran = listTran.Find(name);
            GameObject temObj = (GameObject)UnityEngine.Object.Instantiate(StoreObjPrefab);
            temObj.name = name;
            temObj.transform.parent = listTran;
            temObj.SetActive(true);
            // Two-column grid: even indexes sit at x -350 and odd at x 300, and each pair moves
            // 220 down from y 150, e.g. i = 3 gives x 300, y 150 - 1*220 = -70.
            int temX = -350;
            if (i % 2 == 1)
            {
                temX = 300;
            }
            int temY = 150 - i / 2 * 220;
            temObj.transform.localPosition = new Vector3(temX, temY, 0);
            temObj.GetComponent<StoreObj>().init(this, goods[i]);
            // Setting transform.parent keeps the world transform, so the local scale is reset to 1
            // after parenting.
            temObj.transform.localScale = new Vector3(1, 1, 1);
            // Opens the detail panel for the good requested through ShowStore(type,
            // showInfoGoodId).
            if (saveInfoGoodId != 0 && saveInfoGoodId == goods[i].id)
            {
                ShowGoodInfo(goods[i]);
            }
        }
        // Cleared so a later reopen does not show the same details again.
        saveInfoGoodId = 0;
        this.type = type;
        UISecondBG bg = GetComponentInChildren<UISecondBG>();
        if (bg != null)
        {
            // Inverse of ClickOnTitle's mapping, turning a good type back into a tab index; a type
            // outside 0–5 leaves index 0.
            int index = 0;
            if (type == 3)
            {
                index = 0;
            }
            else if (type == 0)
            {
                index = 1;
            }
            else if (type == 2)
            {
                index = 2;
            }
            else if (type == 1)
            {
                index = 4;
            }
            else if (type == 4)
            {
                index = 5;
            }
            else if (type == 5)
            {
                index = 3;
            }
            bg.setTitle(index);
        }
    }
    /// <summary>
    /// On iPhone, obj_zfb is shown and the tip label hidden when the client version is not ahead of
    /// the server, and the reverse otherwise. Elsewhere obj_zfb is turned on when plamId is below
    /// 20, or when androidMyPay is 1 and the version is not ahead.
    /// </summary>
    private void setZhiFuBaoTips()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            lab_tips.gameObject.SetActive(true);
            if (Game.version <= Game.role.curSevVersion)
            {
                lab_tips.gameObject.SetActive(false);
                obj_zfb.SetActive(true);
            }
            else
            {
                obj_zfb.SetActive(false);
                lab_tips.gameObject.SetActive(true);
            }

        }
        else
        {
            if (Game.plamId < 20 || (Game.role.androidMyPay == 1 && Game.version <= Game.role.curSevVersion))
            {
                obj_zfb.SetActive(true);
            }
        }
    }

    private void setIosInit()
    {

    }
    private void setAndroidInit()
    {

    }

    public void AppStoreBuyByGoodId(int goodId)
    {

    }
    public void ShowGoodInfo(MGoodObj good)
    {
        goodInfo.SetActive(true);
        goodInfo.GetComponent<GoodInfoObj>().init(this, good);
    }
    /// <summary>
    /// Tab index to good type: 0→3, 1→0, 2→2, 3→5, 4→1, 5→4; index 10 closes the window and other
    /// values do nothing.
    /// </summary>
    public void ClickOnTitle(int index)
    {
        if (index == 0)
        {
            init(3);
        }
        else if (index == 1)
        {
            init(0);
        }
        else if (index == 2)
        {
            init(2);
        }
        else if (index == 3)
        {
            init(5);
        }
        else if (index == 4)
        {
            init(1);
        }
        else if (index == 5)
        {
            init(4);
        }
        else if (index == 10)
            ClickOnClose();
    }
    public void ClickOnClose()
    {
        Destroy(gameObject);
    }
    public void ClickOnAddGold()
    {
        ShowChongZhi();
    }
    /// <summary>
    /// When the client is not ahead of the server, this goes to the pay page flow; otherwise it
    /// shows the type-3 list in place.
    /// </summary>
    public void ClickOnStoreGold()
    {
        if (Game.version <= Game.role.curSevVersion)
        {
            ClickOnPayUrl();
        }
        else
        {
            init(3);
        }
    }
    public void ClickOnUrl()
    {
        ClickOnPayUrl();
    }
    /// <summary>
    /// With a bound phone number, it opens an external recharge page carrying the phone,
    /// Game.gameId and Game.plamId as query values; without one, it falls back to the type-3 store.
    /// </summary>
    public static void ClickOnPayUrl()
    {
        if (Game.role.roleObj != null && Game.role.roleObj.phone != 0)
        {
            Application.OpenURL("http://pay.example/Ucenter/recharge.jsp?ip=" + Game.role.roleObj.phone + "&gameId=" + Game.gameId + "&plamId=" + Game.plamId);
        }
        else
        {
            ShowStore(3);
        }
    }
    public static void ShowStoreUI()
    {
        // Reuses an open store found by its name "UIStore", and only instantiates the prefab when
        // none exists.
        GameObject temObject = GameObject.Find("UIStore");
        if (temObject != null)
        {

            temObject.GetComponent<MainStore>().init(saveType);
            return;
        }
        // Unity names a clone with a "(Clone)" suffix, so it is renamed to "UIStore" for the Find
        // above to locate it next time.
        GameObject tem = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UIStore")) as GameObject;
        tem.GetComponent<MainStore>().init(saveType);
        tem.name = "UIStore";
    }

    public static void ShowStore(int type, int showInfoGoodId)
    {
        // Set before ShowStore, because init reads and clears it when the list is built.
        saveInfoGoodId = showInfoGoodId;
        ShowStore(type);
    }
    public static void ShowStore(int type)
    {
        saveType = type;
        // The request sent differs by whether the goods list has been loaded.
        if (Game.role.goodList == null)
        {
            HandleMessage.sendMsg(DontDestroy.game, 10, 20, null);
        }
        else
        {
            HandleMessage.SendOpenStoreHasData(DontDestroy.game);
        }
    }
    //显示商店并查看喜豆
    public static void ShowAddDou()
    {
        ShowStore(0);
    }
    //显示商城并查看VIP
    public static void ShowBuyVIP()
    {
        ShowStore(1);
    }
    //显示商店并查看充值
    public static void ShowChongZhi()
    {
        ShowStore(3);
    }


}
