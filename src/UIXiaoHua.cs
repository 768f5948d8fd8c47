/*
 * A window for sharing text posts, built inside a secondary background that Awake adds with two
 * title icons. init clears the role's xhTipsNum and refreshes the main menu badge. When
 * xiaoHuaList is null or empty it shows a placeholder; otherwise it builds the row grid. The two
 * top buttons switch between the panels and call init again. The submit path sends any non-empty
 * input.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIXiaoHua : MonoBehaviour {

	public GameObject obj_none;
	public GameObject xiaohua_prefab;
	public Transform tran_list;

	public GameObject obj_panel1;
	public GameObject obj_panel2;
    public UIInput mInput;
    public Transform tran_second;

    void Awake()
    {
        List<string> titles = new List<string>();
        titles.Add("icon_title_shouye");
        titles.Add("icon_woyaofengxian");
        UISecondBG.AddSecondBg(4, tran_second, gameObject, "title_kaixinyike", titles);

    }
	void init(int type)
	{
		GameObject main = GameObject.Find("MainScene");
		// The counter is cleared before the menu refresh, so the main menu badge drops as soon as
		// the window opens.
		Game.role.xhTipsNum = 0;
		if(main!=null){
			main.GetComponentInChildren<MainMenu>().setMenuTipsNum();
		}
		if (Game.role.xiaoHuaList == null || Game.role.xiaoHuaList.Count == 0) {
			obj_none.SetActive(true);
			return;
		}
		obj_none.SetActive(false);
		// Rows are built only while the grid has no children, so later calls from the top buttons
		// keep the first build.
		if(tran_list.childCount == 0){
			// One extra row is built after the last entry, and it receives a null entry with zan
			// 0.
			for(int i=0;i<Game.role.xiaoHuaList.Count+1;i++){
				game.MXiaoHuaObj obj = null;
				int zan = 0;
				GameObject row = GameObject.Instantiate(xiaohua_prefab) as GameObject;
				row.transform.parent = tran_list;
				
				if(i<Game.role.xiaoHuaList.Count){
					obj = Game.role.xiaoHuaList[i];
					zan = obj.zhan;
					// When xiaoHuaZhanList has a value at this index, it takes the place of the
					// entry's own zhan.
					if(Game.role.xiaoHuaZhanList!=null && i<Game.role.xiaoHuaZhanList.Count){
						zan = Game.role.xiaoHuaZhanList[i];
					}
				}
				row.GetComponent<XiaoHuaObj>().init(obj,zan);
				row.transform.localScale = new Vector3 (1, 1, 1);
				row.transform.localPosition = new Vector3 (0, 0, 0);
			}
			tran_list.GetComponent<UIGrid>().repositionNow = true;
		}
    }

	public void ClickOnTitle(int index)
	{
		// Index 0 shows the first panel, 1 shows the second, and 10 closes the window; any other
		// index does nothing.
		if(index == 0){ //全部
			ClickOnTop0();
        }else if(index == 1){//我的
			ClickOnTop1();
        }else if(index == 10){//关闭
			ClickOnClose();
        }
	}

	public void ClickOnTop0()
	{
		if(obj_panel1.activeSelf != true){
			obj_panel1.SetActive(true);
			obj_panel2.SetActive(false);
		}
		init(0);
    }
    public void ClickOnTop1()
    {
        if (obj_panel2.activeSelf != true)
        {
            obj_panel2.SetActive(true);
            obj_panel1.SetActive(false);
        }
        init(1);
    }

    public void ClickOnClose()
	{
		GameObject.Destroy(gameObject);
    }

    public static void ShowXiaoHua()
    {
        if (GameObject.Find("UIXiaoHua") != null) return;

        GameObject obj = GameObject.Instantiate(Resources.Load("Prefabs/UIXiaoHua")) as GameObject;
        obj.name = "UIXiaoHua";
        obj.GetComponent<UIXiaoHua>().init(0);
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
    }

	public void OnSubmit(){
        ClickOnAddTiJiao();
    }
	
	public void ClickOnAddTiJiao()
	{
        // Empty input shows a tip and sends nothing.
        if(!string.IsNullOrEmpty(mInput.value))
        {
            HandleMessage.SendTiJiaoXiaoHua(mInput.value);
			mInput.value = string.Empty;
            mInput.isSelected = false;
		}else{
			DontDestroy.ShowTips("请输入您要分享给大家的内容！");
			return;
		}
	}
}
