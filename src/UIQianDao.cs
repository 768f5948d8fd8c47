using System;
using UnityEngine;

/// <summary>
/// Daily sign-in calendar (10_4): one QianDaoObj cell per day of the month, signed days marked,
/// today highlighted, and the sign-in button.
/// </summary>
public class UIQianDao : MonoBehaviour {

	public UILabel lab_date;
	public Transform tran_days;
	public GameObject prefab_qiandao;
	public GameObject but_qianDao;

	/// <summary>
	/// body.date names the month, body.curday is today, and bit (day - 1) of body.allhas marks a
	/// signed day.
	/// </summary>
	private void init(game.GUser.Msg_10_4_ body)
	{
		lab_date.text = body.date;
		DateTime month;
		if (!DateTime.TryParse(body.date, out month))
		{
			month = DateTime.Now;
		}
		int days = DateTime.DaysInMonth(month.Year, month.Month);
		for (int day = 1; day <= days; day++)
		{
			string cellName = "QianDaoObj" + day;
			Transform child = tran_days.Find(cellName);
			GameObject cell = null;
			if (child == null)
			{
				cell = Instantiate(prefab_qiandao) as GameObject;
			}
			else
			{
				cell = child.gameObject;
			}
			cell.name = cellName;
			cell.transform.parent = tran_days;
			cell.transform.localScale = new Vector3(1, 1, 1);
			cell.transform.localPosition = new Vector3(0, 0, 0);
			cell.GetComponent<QianDaoObj>().init(day, isSigned(body.allhas, day), day == body.curday);
		}
		tran_days.GetComponent<UIGrid>().repositionNow = true;
		// Today already signed leaves nothing to press.
		but_qianDao.SetActive(!isSigned(body.allhas, body.curday));
	}

	private static bool isSigned(int allhas, int day)
	{
		if (day < 1 || day > 31)
		{
			return false;
		}
		return ((allhas >> (day - 1)) & 1) == 1;
	}

	/// <summary>
	/// Opens the calendar, or refreshes it when already open.
	/// </summary>
	public static void ShowQianDao(game.GUser.Msg_10_4_ body)
	{
		GameObject obj = GameObject.Find("UIQianDao");
		if (obj == null)
		{
			obj = Instantiate(Resources.Load("Prefabs/UIQianDao")) as GameObject;
		}
		obj.name = "UIQianDao";
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UIQianDao>().init(body);
	}

	/// <summary>
	/// Signs in for today (10_4 type 0); the reply refreshes the calendar.
	/// </summary>
	public void ClickOnQianDao()
	{
		HandleMessage.SendQianDao(DontDestroy.game, 0);
	}

	public void ClickOnClose()
	{
		Destroy(gameObject);
	}
}
