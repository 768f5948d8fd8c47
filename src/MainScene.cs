/*
 * Sets up the main scene's background, particle effect, experience bar and level label. It hides
 * the more-games button when the client version is newer than the server's, which
 * MainMenu.setMenuTipsNum checks before updating that badge. The two static helpers look up UI
 * objects by full hierarchy path, so they work from any scene but depend on those object names
 * staying exact.
 */
using UnityEngine;

public class MainScene : MonoBehaviour {

    public GameObject mainMenu;
    public GameObject particleSys;

    public FamilyIconNum fIconNum;
    public JinDuObj exp;

    public UILabel lab_roleLevel;
    public GameObject obj_moregame;

    public UITexture tex_bg;
    private void Awake()
    {
        // When the screen's aspect is at least the image's, the texture is stretched to the screen
        // size; for example, 1920x1080 (1.78) against a 1280x960 image (1.33). Narrower screens
        // keep the texture's authored size.
        float screenRate = (float)Screen.width / Screen.height;
        float picRate = (float)tex_bg.mainTexture.width / tex_bg.mainTexture.height;

        if (screenRate >= picRate)
        {
            tex_bg.width = Screen.width;
            tex_bg.height = Screen.height; 
        }
    }
    void Start()
    {
        setPraticleSys();
        setRoleExp();

        //如果是老版本，显示时去掉原游戏显示
        if (Game.version > Game.role.curSevVersion)
        {
            obj_moregame.SetActive(false);
        }
    }

    public void setRoleExp()
    {
        exp.setJinDu(Game.role.expJindu, Game.role.expNeed, false);
        lab_roleLevel.text = "Lv." + Game.role.roleLevel;
    }
    //点击等级
    public void ClickOnLevel()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 5);
    }

    /*----------     粒子效果   -------------*/
    public void setPraticleSys()
    {
        // A particle colour of 0 turns the effect off; any other value turns it on and re-runs its
        // init.
        if (Game.role.praticleColor == 0)
        {
            particleSys.SetActive(false);
        }
        else
        {
            particleSys.SetActive(true);
            particleSys.GetComponent<UIParticleSys>().init();
        }
    }
    /*--------    增加 减少 金币动画效果    ---------*/
    public static void ShowAddDou(int dou)
    {
        GameObject obj = null;

        // Picks the currency label of whichever scene is loaded. In the main scene it falls back
        // to the store's label, and if neither is found the change simply is not animated.
        if (Application.loadedLevelName.Equals("MainScene"))
        {
            obj = GameObject.Find("MainScene/Camera/UI/Container/Top/TopRoleInfo/RoleInfoTop/Dou");
            //再去商店中查找
            if (obj == null)
            {
                obj = GameObject.Find("MainScene/Camera/UI/MainStore/Bottom/Dou");
            }
        }
        else if (Application.loadedLevelName.Equals("GameScene"))
            obj = GameObject.Find("GameScene/Camera/UI/Bottom/Dou");

        if (obj != null)
            obj.GetComponent<GoldObj>().ShowAddGold(dou);
    }
    //检测是否在游戏中
    public static bool bInTheGameIng()
    {
        GameObject obj = GameObject.Find("GameScene/Camera/UI");
        if (obj != null)
        {
            UIRoom uiRoom = obj.GetComponent<UIRoom>();
            // Expects the GameScene UI object to carry a UIRoom with a room set; any state above 0
            // counts as being in a game.
            if (uiRoom.room.state > 0)
                return true;
        }
        return false;
    }
}
