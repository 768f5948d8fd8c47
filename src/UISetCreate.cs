/*
 * Lets the player pick room-creation options and sends them to the server as one packed integer.
 * init writes the option labels from a long that packs two-digit decimal fields. Start runs later
 * than the init call made by showSetCreate and selects the second game type with option 1 in each
 * group. The radio groups keep their choice in int fields, while the two toggles keep theirs only
 * in the sprite name, which ClickOnCreate reads back.
 */
using UnityEngine;

public class UISetCreate : MonoBehaviour
{
    public UISprite spx_gametype_1;
    public UISprite spx_gametype_2;
    public GameObject obj_huanleChonse;
    public GameObject obj_fangkaChonse;
    public UISprite spx_huaneleChoise_1;
    public UISprite spx_huaneleChoise_2;
    public UISprite spx_huaneleChoise_3;
    public UISprite spx_huaneleChoise_4;
    public UISprite spx_fangkaChoise_1;
    public UISprite spx_fangkaChoise_2;
    public UISprite spx_qiangGuan;
    public UISprite spx_jiaBei;
    /// <summary>
    /// Default packed field set, used when init receives 0.
    /// </summary>
    private long createTypes = 20508101020L;
    int typeChoise = 1;
    int huanleChoise = 1;
    int fangkaChoise = 1;
    // Use this for initialization
    void Start()
    {
        initTypeChonise(2);
        initFangKa(1);
        initHuanle(1);
    }

    public void init(long types)
    {
        if (types != 0)
        {
            createTypes = types;
        }
        // Fields are read in pairs from the right. The default 20508101020 gives 20 and 10 rounds
        // for the two room-card options, and 1000, 800, 500 and 200 for huanle choices 4 down to
        // 1, since each of those pairs is multiplied by 100.
        this.spx_fangkaChoise_2.GetComponentInChildren<UILabel>().text = createTypes % 100 + "局(1张房卡)";
        this.spx_fangkaChoise_1.GetComponentInChildren<UILabel>().text = (createTypes / 100) % 100 + "局(2张房卡)";
        this.spx_huaneleChoise_4.GetComponentInChildren<UILabel>().text = ((createTypes / 10000) % 100) * 100 + "";
        this.spx_huaneleChoise_3.GetComponentInChildren<UILabel>().text = ((createTypes / 1000000) % 100) * 100 + "";
        this.spx_huaneleChoise_2.GetComponentInChildren<UILabel>().text = ((createTypes / 100000000) % 100) * 100 + "";
        this.spx_huaneleChoise_1.GetComponentInChildren<UILabel>().text = ((createTypes / 10000000000) % 100) * 100 + "";
    }
    public void ClickOnTypeHuanle()
    {
        initTypeChonise(1);
    }
    /// <summary>
    /// Both groups are hidden first, then choice 1 shows the huanle group and any other value shows
    /// the fangka group, so only one stays visible.
    /// </summary>
    void initTypeChonise(int choise)
    {
        this.typeChoise = choise;
        this.obj_huanleChonse.SetActive(false);
        this.obj_fangkaChonse.SetActive(false);

        this.spx_gametype_1.spriteName = "duoxuanoff";
        this.spx_gametype_2.spriteName = "duoxuanoff";
        if (choise == 1)
        {
            this.spx_gametype_1.spriteName = "duoxuanon";
            this.obj_huanleChonse.SetActive(true);
        }
        else
        {
            this.spx_gametype_2.spriteName = "duoxuanon";
            this.obj_fangkaChonse.SetActive(true);
        }
    }
    public void ClickOnTypeFangKa()
    {
        initTypeChonise(2);
    }

    void initHuanle(int choise)
    {
        this.huanleChoise = choise;

        this.spx_huaneleChoise_1.spriteName = "duoxuanoff";
        this.spx_huaneleChoise_2.spriteName = "duoxuanoff";
        this.spx_huaneleChoise_3.spriteName = "duoxuanoff";
        this.spx_huaneleChoise_4.spriteName = "duoxuanoff";

        // Any value other than 2, 3 or 4 selects option 1.
        if (choise == 4)
        {
            this.spx_huaneleChoise_4.spriteName = "duoxuanon";
        }
        else if (choise == 2)
        {
            this.spx_huaneleChoise_2.spriteName = "duoxuanon";
        }
        else if (choise == 3)
        {
            this.spx_huaneleChoise_3.spriteName = "duoxuanon";
        }
        else
        {
            this.spx_huaneleChoise_1.spriteName = "duoxuanon";
        }
    }


    public void ClickOnHuanLe1()
    {
        initHuanle(1);
    }

    public void ClickOnHuanLe2()
    {
        initHuanle(2);
    }
    public void ClickOnHuanLe3()
    {
        initHuanle(3);
    }

    public void ClickOnHuanLe4()
    {
        initHuanle(4);
    }

    /// <summary>
    /// The toggle keeps no field; the sprite name itself is the state ClickOnCreate checks.
    /// </summary>
    public void ClickOnJiaBei()
    {
        string str = this.spx_jiaBei.spriteName;
        if (str == "duoxuanoff")
        {
            this.spx_jiaBei.spriteName = "duoxuanon";
        }
        else
        {
            this.spx_jiaBei.spriteName = "duoxuanoff";
        }
    }
    public void ClickOnQiangGuan()
    {
        string str = this.spx_qiangGuan.spriteName;
        if (str == "duoxuanoff")
        {
            this.spx_qiangGuan.spriteName = "duoxuanon";
        }
        else
        {
            this.spx_qiangGuan.spriteName = "duoxuanoff";
        }
    }

    void initFangKa(int choise)
    {
        this.fangkaChoise = choise;
        this.spx_fangkaChoise_1.spriteName = "duoxuanoff";
        this.spx_fangkaChoise_2.spriteName = "duoxuanoff";
        if (choise == 2)
        {
            this.spx_fangkaChoise_2.spriteName = "duoxuanon";
        }
        else
        {
            this.spx_fangkaChoise_1.spriteName = "duoxuanon";
        }
    }


    public void ClickOnFangka1()
    {
        initFangKa(1);
    }
    public void ClickOnFangka2()
    {
        initFangKa(2);
    }

    /// <summary>
    /// Packs the choice as thousands for game type, hundreds for the option in that type's group,
    /// tens for qiangGuan and units for jiaBei. For example, type 2, fangka option 1, qiangGuan on
    /// and jiaBei off give 2110.
    /// </summary>
    public void ClickOnCreate()
    {
        int type = 0;
        type = this.typeChoise * 1000;
        if (this.typeChoise == 1)
        {
            type += this.huanleChoise * 100;
        }
        else
        {
            type += this.fangkaChoise * 100;
        }
        if (this.spx_qiangGuan.spriteName == "duoxuanon")
        {
            type += 10;
        }
        if (this.spx_jiaBei.spriteName == "duoxuanon")
        {
            type += 1;
        }
        HandleMessage.SendGoShareServer(DontDestroy.game, 5, 0, type);
    }

    public void ClickOnClose()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Does nothing if a panel named UISetCreate already exists, so a second call keeps the open
    /// panel and its labels.
    /// </summary>
    public static void showSetCreate(long types)
    {
        GameObject o = GameObject.Find("UISetCreate");
        if (o != null)
        {
            return;
        }
        o = Instantiate(Resources.Load("Prefabs/UISetCreate")) as GameObject;
        o.name = "UISetCreate";
        o.transform.localScale = new Vector3(1, 1, 1);
        o.transform.localPosition = new Vector3(0, 0, 0);
        o.GetComponent<UISetCreate>().init(types);
    }

}
