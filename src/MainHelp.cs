/*
 * Runs the help window, with three tabs for version, contact and rules. On waking it builds the
 * tab title bar and hides the logo and group tip for certain platforms and versions. Each tab
 * click shows its panel and refreshes the version details from the cached Game.role.helpMsg.
 * ShowHelp fetches that data first when it is missing. It opens a single window named "UIHelp", so
 * a second call while one is open does nothing.
 */
using game;
using GUser = game.GUser;
using System.Collections.Generic;
using UnityEngine;

public class MainHelp : MonoBehaviour
{
    //3个分页按钮
    public GameObject obj_panel1;
    public GameObject obj_panel2;
    public GameObject obj_panel3;
    public UILabel lab_curVersion;
    public UILabel lab_newVersioin;
    public UILabel lab_pinjia;
    public GameObject obj_isNewVersion;
    public GameObject obj_NewsetVersion;
    public GameObject obj_logo;
    public UILabel lab_vername;
    public UIInput input_give;
	public Transform tran_second;
    public GameObject obj_qunTips;

    void Awake()
    {
        // Platform id 10000 never shows the logo.
        if (Game.plamId == 10000)
        {
            obj_logo.SetActive(false);
        }

        List<string> titles = new List<string>();
        titles.Add("icon_title_version");
		titles.Add("icon_title_contactus");
		titles.Add("icon_title_guize");

		// Titles are given in tab order, matching indexes 0 to 2 in ClickOnTitle.
		UISecondBG.AddSecondBg(2, tran_second, gameObject, "icon_title_help", titles);

        // The group tip is hidden when the platform id is 20 or more and the server reports an
        // older version than this client.
        if (Game.plamId >= 20 && Game.role.curSevVersion < Game.version)
        {//code模式才需要关闭提示去掉qq群
            obj_qunTips.SetActive(false);
        }
    }

	/// <summary>
	/// Reads Game.role.helpMsg without a null check; ShowHelp only reaches it once that data is
	/// cached.
	/// </summary>
	private void init(int type) 
    {
        GUser.Msg_10_44_ helpMsg = Game.role.helpMsg;
        // Versions are read as major*100 + minor, so 102 shows "1.2" and 120 shows "1.20".
        lab_curVersion.text = "当前版本:" + Game.version / 100 + "." + Game.version % 100;

        // When the server has a newer version, its number is shown in place of the up-to-date
        // mark.
        if (helpMsg.newVersion > Game.version)
        {
            obj_isNewVersion.SetActive(false);
            obj_NewsetVersion.SetActive(true);
            obj_NewsetVersion.GetComponent<UILabel>().text = "最新版本:"+helpMsg.newVersion/100 + "." + helpMsg.newVersion%100;
        }
        else 
        {
            // A client newer than the server hides the logo on iPhone or on platform ids of 20 and
            // up.
            if (helpMsg.newVersion < Game.version)
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer || Game.plamId >= 20)
                {
                    obj_logo.SetActive(false);
                    //工信部确定的版本不一致则关闭官网下载 不分苹果和安卓
                }
            }
            
            obj_isNewVersion.SetActive(true);
            obj_NewsetVersion.SetActive(false);
            // The rating label appears only on iPhone, and only when no newer version exists.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {//如果是苹果平台则开启好评
                lab_pinjia.gameObject.SetActive(true);
            }
            else
            {
                lab_pinjia.gameObject.SetActive(false);
            }
        }

        // An empty vername keeps the label's prefab text.
        if (!string.IsNullOrEmpty(helpMsg.vername))
        {
            lab_vername.text = helpMsg.vername;
        }
    }
    /// <summary>
    /// 标题点击事件
    /// </summary>
    /// <param name="index"></param>
    public void ClickOnTitle(int index)
    {
        // Indexes 0 to 2 switch tabs and 10 closes the window; any other index is ignored.
        if (index == 0)
        {
            ClickOnTop0();
        }
        else if (index == 1)
        {
            ClickOnTop1();
        }
        else if (index == 2)
        {
            ClickOnTop2();
        }
        else if (index == 10)
        {
            ClickOnBack();
        }
    }
    /// <summary>
    ///  点击事件返回键
    /// </summary>
    public void ClickOnBack()
    {
        Destroy(this.gameObject);
    }
    /// <summary>
    /// 第一个按钮点击
    /// </summary>
    public void ClickOnTop0()
    { 
        if(!obj_panel1.activeSelf)
        {
            obj_panel1.SetActive(true);
            obj_panel2.SetActive(false);
            obj_panel3.SetActive(false);
        }
        // Runs even if the panel was already showing, so each tab click refreshes the version
        // text.
        init(0); 
    }

    /// <summary>
    /// 第二个按钮点击
    /// </summary>
    public void ClickOnTop1()
    {
        if (!obj_panel2.activeSelf)
        {
            obj_panel2.SetActive(true);
            obj_panel1.SetActive(false);
            obj_panel3.SetActive(false);
        }
        init(1); 
    }
    /// <summary>
    /// 第三个按钮点击
    /// </summary>
    public void ClickOnTop2()
    {
        if (!obj_panel3.activeSelf)
        {
            obj_panel3.SetActive(true);
            obj_panel2.SetActive(false);
            obj_panel1.SetActive(false);
        }
        init(2); 
    }
    /// <summary>
    ///  点击提交
    /// </summary>
    public void ClickOnTiJiao()
    {
        // Empty input only shows a prompt. Text over 100 characters is refused before sending.
        if (!string.IsNullOrEmpty(input_give.value))
        {
            if (input_give.value.Length > 100) 
            {
                DontDestroy.ShowTips("您的内容太长!");
                return;
            }
            HandleMessage.SendContactUs(DontDestroy.game, input_give.value);
            // Cleared and deselected only after a send, so refused text stays in the box for
            // editing.
            input_give.value = "";
            input_give.isSelected = false;
        }
        else 
        {
            DontDestroy.ShowTips("请点击上方输入框输入您想对我们反馈的内容");
        }
        
    }
    /// <summary>
    /// 版本名称
    /// </summary>
    public void ClickOnVerName()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 10);
    }
    /// <summary>
    /// 下载按钮
    /// </summary>
    public void ClickOnDownload()
    {
        // Opens whatever download address the server sent in the help data.
        Application.OpenURL(Game.role.helpMsg.url);
    }
    
    public void ClickOnSeeNewClient()
    {
        HandleMessage.sendMsg(DontDestroy.game, 10, 12, null);
    }
    /// <summary>
    /// 跳转浏览器
    /// </summary>
    public void ClickOnUrl()
    {
        // Uses the same check as the group tip: on iPhone the link does nothing while the client
        // is newer than the server.
        if (Game.version > Game.role.curSevVersion && Application.platform == RuntimePlatform.IPhonePlayer) 
        {
            return;
        }
        // The portal asks for the password itself, so the saved one is kept out of the url.
        Application.OpenURL("http://www.gameportal.example/Ucenter/login.jsp?phone="+Game.role.saveObj.phone+"&gameid=1" );
    }
    /// <summary>
    /// 点击好评
    /// </summary>
    public void ClickOnPinJia()
    {
		HandleMessage.SendPinJia(DontDestroy.game,Game.plamId );
    }

    public static void ShowHelp()
    {
        // With no help data cached, this call only asks the server for it and opens no window.
        if (Game.role.helpMsg == null) {
            HandleMessage.SendGetHelpData(DontDestroy.game);
            return;
        }

		GameObject uiHelp = GameObject.Find("UIHelp");
		if (uiHelp != null)
		{
			return;
		}

		GameObject obj = Instantiate(Resources.Load("Prefabs/UIHelp")) as GameObject;
		obj.name = "UIHelp";
		// init(0) only fills the version text; which panel shows at first depends on the prefab.
		obj.GetComponent<MainHelp>().init(0);
	}
}
