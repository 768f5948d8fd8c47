using UnityEngine;
using game;

public class PiFuObj : MonoBehaviour {
    private int pifuId;
    public UILabel lab_gold;
    public GameObject but_buy;
    public GameObject but_use;
    public UISprite spx_bg;
    public UILabel lab_name;
    public UILabel lab_tips;
   

    /// <summary>
    /// Owned skins show the use button and others show buy with the price, but the skin the manager
    /// is showing gets neither.
    /// </summary>
    public void init(MPiFuObj pifu, GameTypeManager manager)
    {
        lab_name.text = pifu.name;
        if (pifu.bHas == 1)
        {
            but_buy.SetActive(false);
            but_use.SetActive(true);
        }
        else
        {
            but_buy.SetActive(true);
            lab_gold.text = pifu.gold.ToString();
            but_use.SetActive(false);
        }
        if (manager != null)
        {
            if (pifu.image == manager.curShowPiFuId)
            {
                but_buy.SetActive(false);
                but_use.SetActive(false);
            }
        }
        pifuId = pifu.image;
        spx_bg.spriteName = "bg" + pifu.image;
        if (string.IsNullOrEmpty(pifu.tips))
        {
            lab_tips.gameObject.SetActive(false);
        }
        else
        {
            lab_tips.gameObject.SetActive(true);
            lab_tips.text = pifu.tips;
        }
    }
    public void ClickOnBuy()
    {
        HandleMessage.SendBuyPiFu(DontDestroy.game, pifuId);
    }
    public void ClickOnUse()
    {
        // The local role is updated before both messages, one to DontDestroy.game and one to the
        // room connection UIRoom.game.
        Game.role.roleObj.curPiFu = pifuId;
        HandleMessage.SendUsePiFu(DontDestroy.game, pifuId);
        HandleMessage.SendUsePiFuInRoom(UIRoom.game, pifuId);
    }
}
