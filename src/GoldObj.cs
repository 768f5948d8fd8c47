/*
 * Shows the player's gold or huanLeDou balance, chosen by type, and floats a "+n" label when a
 * gain or loss arrives. ShowAddGold only collects the change. Update moves the label for 100
 * frames and then adds the collected amount to the shared Game.role.roleObj, clamped at zero. The
 * balance label is redrawn at most once per second. A click opens the matching store page.
 */
using game;
using UnityEngine;

public class GoldObj : MonoBehaviour
{
    /// <summary>
    /// 货币类型1为欢乐豆，0为金币
    /// </summary>
    public int type;
    public UISprite spx_icon;
    public UILabel lab_gold;
    public UILabel lab_addGold;
    /// <summary>
    /// Frames left in the float animation; 0 means no animation is running.
    /// </summary>
    int showAdd = 0;
    /// <summary>
    /// Sum of changes not yet applied. Several calls during one animation add up here, but the
    /// label only shows the latest one.
    /// </summary>
    int addGold;
    private long beforTime = System.DateTime.Now.Ticks;

    void Start()
    {
        if (type == 1)
        {
            spx_icon.spriteName = "icon_dou";
        }
        else
        {
            spx_icon.spriteName = "icon_gold";
        }
        setText();
    }

    void Update()
    {
        if (showAdd > 0)
        {
            // Moves the label up by 0.0005 units each frame, so the distance moved depends on
            // frame count, not on time.
            lab_addGold.transform.Translate(0, 0.0005f, 0);
            showAdd--;
            if (showAdd <= 0)
            {
                lab_addGold.gameObject.SetActive(false);
                if (type == 1)
                {
                    Game.role.roleObj.huanLeDou += addGold;
                    // A loss bigger than the balance is clamped, so a balance of 30 with a pending
                    // -50 ends at 0, not -20.
                    if (Game.role.roleObj.huanLeDou < 0) 
                    {
                        Game.role.roleObj.huanLeDou = 0;
                    }
                }
                else
                {
                    Game.role.roleObj.gold += addGold;
                    if (Game.role.roleObj.gold < 0)
                    {
                        Game.role.roleObj.gold = 0;
                    }
                }
                addGold = 0;
            }
        }

        long curTime = System.DateTime.Now.Ticks;
        // Whole seconds only; the redraw below is skipped until at least one full second has
        // passed since the last one.
        int diff = (int)((curTime - beforTime) / System.TimeSpan.TicksPerSecond);
        if (diff < 1)
        {
            return;
        }
        beforTime = curTime;

        setText();
    }

    private void setText()
    {
        // Start may run before a role is loaded; the label then keeps its old text.
        if (Game.role.roleObj == null) return;
        //存在就要刷新钱
        if (type == 1)
        {
            lab_gold.text = Game.role.roleObj.huanLeDou + "";
        }
        else
        {
            lab_gold.text = Game.role.roleObj.gold + "";
        }
    }

    public void ShowAddGold(int gold)
    {
        // Restarts the 100-frame countdown even if one is running, so a second call in
        // mid-animation delays when the earlier amount is applied.
        showAdd = 100;
        lab_addGold.gameObject.SetActive(true);
        lab_addGold.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
        lab_addGold.text = "+" + gold;
        if (gold < 0)
        {
            lab_addGold.text = "" + gold;
        }
        addGold += gold;
    }

    public void ClickOnGold()
    {
        if (type == 1)
        {
            // Store page 0 is used for huanLeDou and page 3 for gold.
            MainStore.ShowStore(0);
        }
        else
        {
            MainStore.ShowStore(3);
        }
    }
}
