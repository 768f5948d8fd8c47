/*
 * Runs the settings dialog, a prefab that ShowMainSet creates once and names UISet so it can be
 * found and destroyed later. Start picks the main-scene or game-scene layout and paints each
 * switch from saved state. After that, every click handler reads and flips the switch sprites
 * rather than the stored values. The spx_shengdian switch acts as a master for music and effects,
 * and the music and effects handlers keep it in step with them. ClickOnClose writes the sound
 * switches and slider to PlayerPrefs and destroys the dialog; the slider changes the live volume
 * as it moves.
 */
using UnityEngine;

/// <summary>
/// Each switch is an NGUI sprite whose name, "danxuanon" or "danxuanoff", holds its state while the
/// dialog is open.
/// </summary>
public class MainSet : MonoBehaviour
{
    //开关状态
    public UISprite spx_music;
    public UISprite spx_yinxiao;
    public UISprite spx_worldchat;
    public UISprite spx_shengdian;
    public UISprite spx_yinshen;
    public UISprite spx_address;

    public GameObject obj_quit;

    public GameObject obj_mainScene;
    public GameObject obj_gameScene;

    public UISlider slider;

    public static void ShowMainSet()
    {
        // Finding the dialog by name keeps a second click from creating a second dialog while one
        // is already open.
        if (GameObject.Find("UISet") == null)
        {
            GameObject obj = MonoBehaviour.Instantiate(Resources.Load("Prefabs/UISet")) as GameObject;
            obj.name = "UISet";
        }
    }
    // Use this for initialization
    void Start()
    {
        if (Application.loadedLevelName.Equals("GameScene"))
        {
            obj_mainScene.SetActive(false);
            obj_gameScene.SetActive(true);
        }
        else
        {
            obj_mainScene.SetActive(true);
            obj_gameScene.SetActive(false);
        }

        //开关声调
        if (PlayerPrefs.HasKey("set_shengdian"))
        {
            // The saved value runs opposite to the sprite: 1, or no saved key, shows "danxuanoff",
            // and any other value shows "danxuanon". This matches what ClickOnClose writes.
            int shengdian = PlayerPrefs.GetInt("set_shengdian");
            if (shengdian == 1)
            {
                //开启
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            }
            else
            {
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            }
        }
        else
        {
            spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
        }
        //世界聊天
        if (Game.role.roleObj.setWorldChat == 0)
        {
            //世界聊天开启
            spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanon";
        }
        else
        {
            // setWorldChat 0 shows "danxuanon" and any other value "danxuanoff"; ClickOnWorldChat
            // writes 0 or 1 to match.
            spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanoff";
        }

        //距离感应
        if (!Game.role.roleObj.bAddress)//开启
        {
            spx_address.GetComponent<UISprite>().spriteName = "danxuanon";
        }
        else
        {
            spx_address.GetComponent<UISprite>().spriteName = "danxuanoff";
        }
        //隐身
        if (Game.role.saveObj.bYinShen == 1)//开启
        {
            spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanon";
        }
        else
        {
            spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanoff";
        }
        //打开音乐
        if (Game.role.saveObj.openMusic == 1)//开启
        {
            // Music and effects also run opposite to the sprite: a saved 1 shows "danxuanoff", and
            // their click handlers store 1 when they switch to "danxuanoff".
            spx_music.GetComponent<UISprite>().spriteName = "danxuanoff";
        }
        else
        {
            spx_music.GetComponent<UISprite>().spriteName = "danxuanon";
        }
        //打开音效
        if (Game.role.saveObj.openVoice == 1)
        {
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanoff";
        }
        else
        {
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanon";
        }

        // Expects an object named DontDestroy. The slider starts from its AudioSource volume,
        // which, like sliderValue, runs from 0 to 1.
        AudioSource sound = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
        if (sound != null)
        {
            slider.sliderValue = sound.volume;
        }
    }

    public void ClickOnYinShen()
    {
        // The three server toggles share one message whose first number selects the setting: 0 in
        // ClickOnWorldChat, 1 here and 2 in ClickOnAddress. The second number is the new value.
        // Only this one also saves to PlayerPrefs at once.
        if (spx_yinshen.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设为开启
        {
            spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanoff";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 1, 0);
            PlayerPrefs.SetInt("set_yinshen", 0);
            Game.role.saveObj.bYinShen = 0;
        }
        else
        {
            spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanon";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 1, 1);
            PlayerPrefs.SetInt("set_yinshen", 1);
            Game.role.saveObj.bYinShen = 1;
        }
    }
    //点击打开关闭音乐
    public void ClickOnMusic()
    {
        if (spx_music.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设置为音乐开启
        {
            // Moving music to "danxuanoff" stops the background music and stores 1. If effects
            // already show "danxuanoff", the master switch goes to "danxuanon", the same three-way
            // combination ClickOnShengDian sets.
            spx_music.GetComponent<UISprite>().spriteName = "danxuanoff";
            //判断如果音效关闭了，那么剩余声音自动关闭
            if (spx_yinxiao.GetComponent<UISprite>().spriteName.Equals("danxuanoff"))
            {
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            }
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().CloseBGMusic();
            Game.role.saveObj.openMusic = 1;
        }
        else
        {
            spx_music.GetComponent<UISprite>().spriteName = "danxuanon";
            // Once music and effects no longer both show "danxuanoff", the master switch is set
            // back to "danxuanoff".
            if (spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
            {
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            }
            Game.role.saveObj.openMusic = 0;
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().PlayBGMusic();
        }
    }
    //点击打开关闭音效
    public void ClickOnYinXiao()
    {
        if (spx_yinxiao.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设置为音乐开启
        {
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanoff";
            //判断如果音乐关闭了，那么剩余声音自动关闭
            if (spx_music.GetComponent<UISprite>().spriteName.Equals("danxuanoff"))
            {
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            }
            Game.role.saveObj.openVoice = 1;
        }
        else
        {
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanon";
            if (spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
            {
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            }
            // Re-enables the listener on DontDestroy; no handler in this class disables it.
            GameObject.Find("DontDestroy").GetComponent<AudioListener>().enabled = true;
            Game.role.saveObj.openVoice = 0;
        }
    }
    //点击世界聊天
    public void ClickOnWorldChat()
    {
        if (spx_worldchat.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设置为关闭世界聊天
        {
            spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanoff";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 0, 1);
            Game.role.roleObj.setWorldChat = 1;
        }
        else
        {
            spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanon";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 0, 0);
            Game.role.roleObj.setWorldChat = 0;
        }
    }
    //距离感应
    public void ClickOnAddress()
    {
        if (spx_address.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            spx_address.GetComponent<UISprite>().spriteName = "danxuanoff";//关闭
            HandleMessage.SendSetWorldChat(DontDestroy.game, 2, 1);
            Game.role.roleObj.bAddress = true;
        }
        else
        {
            spx_address.GetComponent<UISprite>().spriteName = "danxuanon";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 2, 0);
            Game.role.roleObj.bAddress = false;
        }
    }
    //点击设置声调
    public void ClickOnShengDian()
    {
        // Master switch: going to "danxuanoff" turns music and effects to "danxuanon", stores 0
        // for both and restarts the background music. The other branch reverses all of it and
        // stores 1 for both.
        if (spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设置为静音
        {
            spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            spx_music.GetComponent<UISprite>().spriteName = "danxuanon";
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanon";
            GameObject.Find("DontDestroy").GetComponent<AudioListener>().enabled = true;
            Game.role.saveObj.openVoice = 0;
            Game.role.saveObj.openMusic = 0;
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().PlayBGMusic();
        }
        else
        {
            spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            spx_music.GetComponent<UISprite>().spriteName = "danxuanoff";
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanoff";
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().CloseBGMusic();
            Game.role.saveObj.openVoice = 1;
            Game.role.saveObj.openMusic = 1;
        }
    }
    //点击关闭按钮
    public void ClickOnClose()
    {
        // Saves the three sound switches with 0 for "danxuanon" and 1 for "danxuanoff". World chat
        // and distance go to the server when clicked and are not saved here.
        if (spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设置为静音
        {
            PlayerPrefs.SetInt("set_shengdian", 0);
        }
        else
        {
            PlayerPrefs.SetInt("set_shengdian", 1);
        }
        if (spx_music.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设置为音乐开启
        {
            PlayerPrefs.SetInt("set_music", 0);
        }
        else
        {
            PlayerPrefs.SetInt("set_music", 1);
        }
        if (spx_yinxiao.GetComponent<UISprite>().spriteName.Equals("danxuanon"))//设置为音乐开启
        {
            PlayerPrefs.SetInt("set_yinxiao", 0);
        }
        else
        {
            PlayerPrefs.SetInt("set_yinxiao", 1);
        }
        // The 0–1 slider value is stored as a truncated whole percent; for example, 0.756 becomes
        // 75.
        int soundValue = (int)((slider.sliderValue) * 100);
        PlayerPrefs.SetInt("set_soundvalue", soundValue);
        // Destroys the dialog by the name ShowMainSet gave it.
        Destroy(GameObject.Find("UISet"));
    }
    //退出确认cancel
    public void ClickOnQuitCancel()
    {
        obj_quit.transform.Find("quitTips").gameObject.SetActive(false);
    }
    //点击退出
    public void ClickOnQuit()
    {
        // On the platform ids listed here, the native uniQuit is called directly when the client
        // version is newer than the server's or jiFen is below 20. Otherwise, and on any other
        // platform, the quit confirmation tip is shown.
        if (Game.plamId == 20 || Game.plamId == 23 || Game.plamId == 28 || Game.plamId == 30 || Game.plamId == 31 || Game.plamId == 32)
        {
            if (Game.version > Game.role.curSevVersion || Game.role.roleObj.jiFen < 20)
            {
                //调用uni退出
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                // Reaches the current Android activity through UnityPlayer and calls its uniQuit
                // method; AndroidJavaClass only works in an Android build.
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.Call("uniQuit");
            }
            else
            {
                obj_quit.transform.Find("quitTips").gameObject.SetActive(true);
            }
        }
        else
        {
            obj_quit.transform.Find("quitTips").gameObject.SetActive(true);
        }
    }
    public void ClickOnQuitOk()
    {
        Application.Quit();
    }

    public void ClickOnTuoGuang()
    {
        // Sends through UIRoom.game rather than DontDestroy.game, then saves and closes the dialog
        // the same way the close button does.
        HandleMessage.sendMsg(UIRoom.game, 60, 11, null);
        ClickOnClose();
    }


    //更改声音时（在可用状态下）
    public void setSoundSliderValue()
    {
        AudioSource sound = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
        if (sound != null)
        {
            // Only changes the live volume; the percentage reaches PlayerPrefs when ClickOnClose
            // runs.
            sound.volume = slider.sliderValue;
        }
    }

}
