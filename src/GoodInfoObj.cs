/*
 * Fills and shows the detail panel for one store item. For the item with id 1201 it replaces the
 * description with a computed text about clearing 50 losses, showing the current win rate and the
 * rate afterwards. When both rates fall in the same whole percent, it also shows how many losses
 * must be cleared to reach the next percent. Buy sends the id to the server and closes the panel.
 */
using game;
using UnityEngine;

public class GoodInfoObj : MonoBehaviour
{
    public UILabel lab_name;
    public UISprite spx_gold;
    public UILabel lab_num;
    public UILabel lab_tell;
    public GameObject but_seeVipTell;
    private int goodId;
    private MainStore store;

    public void init(MainStore store, MGoodObj good)
    {
        this.store = store;
        gameObject.SetActive(true);
        goodId = good.id;
        lab_name.text = good.name;
        spx_gold.spriteName = "icon_gold";
        lab_num.text = good.price + "";
        lab_tell.text = good.info;

        if (goodId == 1201)
        {
            MRoleObj roleObj = Game.role.roleObj;

            // Rates are in hundredths of a percent, 0 with no games; 5005 shows 50.05.
            int curRet = roleObj.winNum + roleObj.falseNum == 0 ? 0 : (int)((double)roleObj.winNum / ((double)(roleObj.winNum + roleObj.falseNum)) * 10000);
            // Splits the hundredths into whole and fractional parts, e.g. 3333 becomes "33.33".
            string curRateStr = (curRet / 100) + "." + (curRet % 100).ToString("00");

            int oldLevel = curRet;

            // Clears at most 50 losses and never goes below zero, e.g. 30 losses leave 0.
            int leftFalse = roleObj.falseNum - 50;
            if (leftFalse < 0) leftFalse = 0; //清洗人数少了清洗完是没负场的了

            int aftRet = roleObj.winNum + leftFalse == 0 ? 0 : (int)((float)roleObj.winNum / ((float)(roleObj.winNum + leftFalse)) * 10000);
            string aftRateStr = (aftRet / 100) + "." + (aftRet % 100).ToString("00");

            lab_tell.text = "可以清洗负场50场，您目前拥有负场" + roleObj.falseNum + "场，胜率为" + curRateStr + "%；清洗后的胜率为" + aftRateStr + "%，剩余负场" + leftFalse + "场。";
            // Compares whole percents and skips 100. For example, 2000 wins and 2000 losses give
            // 5000 now and 5063 after, both 50%, so this branch runs.
            if ((oldLevel / 100) == (aftRet / 100) && (oldLevel / 100) != 100)
            {
                int nextLevel = oldLevel / 100 + 1;
                // Solves win/(win+loss-x) = next/100 for x with integer division. In the 2000/2000
                // case it gives (-49*2000 + 51*2000)/51 = 78.
                int needClear = ((nextLevel - 100) * roleObj.winNum + nextLevel * roleObj.falseNum) / nextLevel;
                lab_tell.text = "可以清洗负场50场，您目前拥有负场" + roleObj.falseNum + "场，胜率为" + curRateStr + "%；清洗后的胜率为" + aftRateStr + "%，升级至" + nextLevel + "%需要清洗" + needClear + "负场。";
            }
        }
        else if (good.type == 0)
        {
            lab_tell.text = "可以获得" + good.num + "欢乐豆。";
        }

        // The button for VIP details appears only for items of type 1.
        if (good.type == 1)
        {//会员
            but_seeVipTell.SetActive(true);
        }
        else
        {
            but_seeVipTell.SetActive(false);
        }
    }

    public void ClickOnClose()
    {
        gameObject.SetActive(false);
    }

    public void ClickOnBuy()
    {
        HandleMessage.SendBuyGood(DontDestroy.game, goodId);
        gameObject.SetActive(false);
    }

    public void ClickOnSeeVipTell()
    {
        // Asks the server for the VIP description with command 10, 47 and no body.
        HandleMessage.sendMsg(DontDestroy.game, 10, 47, null);
    }
}
