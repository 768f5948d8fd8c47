/*
 * Panel that shows a target player's head and name, lets the viewer pick a count of 1 or 5, and
 * sends that count through HandleMessage.SendSongZan. The pronoun in the prompt is 她 for sex 0 and
 * 他 for any other value.
 */
using UnityEngine;

public class UISongDan : MonoBehaviour {
    public UILabel lab_tell;
    public UISprite spx_xin1;
    public UISprite spx_xin99;

    public Transform tran_head;
    public UILabel lab_name;
    public GameObject prefab_head;

    long uid;
    string ssex = "她";
    int zan = 1;
    public void init(long uid, string name, int head, int sex, int viplevel)
    {
        this.uid = uid;
        if (sex == 0)
        {
            this.ssex = "她";
        }
        else
        {
            this.ssex = "他";
        }
        this.lab_name.text = name;

        GameObject obj = GameObject.Instantiate(this.prefab_head);
        obj.transform.parent = this.tran_head;
        obj.transform.localScale = new Vector3(1.2f,1.2f , 1);
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.GetComponent<HeadObj>().init(0, sex, head, viplevel, "mainheadbg");
        setTell();
    }

    /// <summary>
    /// The cost shown is 20 for any count other than 5, which shows 100.
    /// </summary>
    void setTell()
    {
        int gold = 20;
        if (zan == 5)
        {
            gold = 100;
        }
        this.lab_tell.text = "使用"+gold+"欢乐币扔"+ssex + zan + "个臭蛋";
    }
    void ClickOnXin1()
    {
        this.spx_xin1.spriteName = "icon_xuanon";
        this.spx_xin99.spriteName = "icon_xuanoff";
        this.zan = 1;
        setTell();
    }
    void ClickOnXin99()
    {
        this.spx_xin1.spriteName = "icon_xuanoff";
        this.spx_xin99.spriteName = "icon_xuanon";
        this.zan = 5;
        setTell();
    }

    public void ClickOnClose()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Sends the chosen count for this uid; the panel stays open afterwards.
    /// </summary>
    public void ClickOnOK()
    {
        HandleMessage.SendSongZan(DontDestroy.game, uid, 1, zan, 1);
    }

    /// <summary>
    /// Any open panel with the same name is destroyed first, so a new target replaces the old one.
    /// </summary>
    public static void ShowSongDan(long uid, string name, int head, int sex, int viplevel)
    {
        GameObject o = GameObject.Find("UISongDan");
        if (o != null)
        {
            GameObject.Destroy(o);
        }
        o = Instantiate(Resources.Load("Prefabs/UISongDan")) as GameObject;
        o.name = "UISongDan";
        o.transform.localScale = new Vector3(1, 1, 1);
        o.transform.localPosition = new Vector3(0, 0, 0);
        o.GetComponent<UISongDan>().init(uid, name, head,sex, viplevel);
    }
}
