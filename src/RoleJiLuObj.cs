/*
 * Fills one game-record row: signed bean and score changes, flags and a card count decoded from
 * the decimal digits of jilu.things, and a padded time; the buttons request explanation texts.
 */
using UnityEngine;
using game;

public class RoleJiLuObj : MonoBehaviour
{
	public UISprite spx_win;
	public UILabel lab_jifen;
	public UILabel lab_dou;
	public UILabel lab_time;
    public UILabel lab_cardNum;
	public GameObject obj_double, obj_family,obj_hushenfu,obj_fangKa;

	public void init(MJiLuObj jilu)
    {
		// Non-negative values get a "+", while negative ones already carry their "-" sign.
		if(jilu.dou >= 0)
		{
			lab_dou.text = "+" + jilu.dou;
		}
		else
		{
			lab_dou.text = jilu.dou + "";
		}
		if(jilu.jifen >= 0)
		{
			lab_jifen.text = "积分+" + jilu.jifen;
		}
		else
		{
			lab_jifen.text = "积分" + jilu.jifen;
		}
		// Each decimal digit of things is a flag: ones for family, tens for the amulet, hundreds
		// for double, thousands for win and ten-thousands for the room card, and the rest is the
		// card count. For example, 301011 gives family, amulet and win with 3 cards; a digit other
		// than 1 counts as false.
		bool isFamily = jilu.things % 10 == 1;
		bool hasHuShenFu = (jilu.things / 10) % 10 == 1;
		bool isDouble = (jilu.things / 100) % 10 == 1;
		bool isWin = (jilu.things / 1000) % 10 == 1;
		bool hasFangKa = (jilu.things / 10000) % 10 == 1;

		int cardNum = jilu.things / 100000;

		string cardNumText = null;
        // The prefix of the card count differs for a win and a loss, e.g. 3 cards on a win shows
        // the win prefix, then 3, then the unit.
        if (isWin)
        {
			cardNumText = "赢";
            spx_win.spriteName = "icon_win";
        }
        else
        {
            spx_win.spriteName = "icon_false";
            cardNumText = "剩";
        }
        cardNumText += cardNum + "张";
        lab_cardNum.text = cardNumText;
        if (isFamily)
        {
			obj_family.SetActive (true);
		} else {
			obj_family.SetActive (false);
		}
		if(hasHuShenFu)
		{
			obj_hushenfu.SetActive(true);
		}
		else
		{
			obj_hushenfu.SetActive(false);
		}
		if(isDouble)
		{
			obj_double.SetActive(true);
		}
		else
		{
			obj_double.SetActive(false);
		}
		if(hasFangKa)
		{
			obj_fangKa.SetActive(true);
		}
		else
		{
			obj_fangKa.SetActive(false);
		}
		// The time is packed as two fields, time / 100 and time % 100, e.g. 905 gives "09:05".
		lab_time.text = getTime(jilu.time / 100) + ":" + getTime(jilu.time % 100);
    }
	private string getTime( int num)
	{
		string re = string.Empty + num ;
		if(num < 10)
		{
			re = "0" + num;
		}
		return re;
	}
	public void ClickOnDouble()
	{
		HandleMessage.SendGetTell(DontDestroy.game, 7);
	}
    public void ClickOnFZ()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 9);
    }

    public void ClickOnHuShen()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 15);
    }
}
