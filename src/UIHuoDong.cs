/*
 * Shows the activity text stored on the role, or a placeholder when it is empty, and clears the
 * activity badge count.
 */
using UnityEngine;

public class UIHuoDong : MonoBehaviour {

	public UILabel lab_tell;
	public GameObject obj_none;

	private void init()
	{
		if(string.IsNullOrEmpty(Game.role.huodongstr))
		{
			lab_tell.gameObject.SetActive(false);
			obj_none.SetActive(true);
		}else{
			obj_none.SetActive(false);
			lab_tell.gameObject.SetActive(true);
			lab_tell.text = Game.role.huodongstr;
		}
		GameObject mainScene = GameObject.Find("MainScene");
		// The count is zeroed before setMenuTipsNum so the main menu redraws its badge from the
		// new value; with no MainScene only the count changes.
		Game.role.hdTipsNum = 0;
		if(mainScene != null)
		{
			mainScene.GetComponentInChildren<MainMenu>().setMenuTipsNum();
		}
	}

	public static void showHuoDong()
	{
		GameObject obj = GameObject.Find("UIHuoDong");
		if(obj == null)
		{
			obj = (GameObject)Instantiate(Resources.Load("Prefabs/UIHuoDong"));
		}
		obj.name = "UIHuoDong";
		obj.GetComponent<UIHuoDong>().init();
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.localPosition = new Vector3(0,0,0);
	}

	public void ClickOnClose()
	{
		Destroy(this.gameObject);
	}
}
