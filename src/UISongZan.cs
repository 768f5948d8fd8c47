/*
 * A dialog for sending a chosen number of zan to one player. ShowSongZan destroys any earlier
 * instance and builds a new one. init then stores the target uid, picks the pronoun from sex and
 * adds a scaled head. The count buttons (1, 9, 99) set zan and the two pay buttons set pay, and
 * each of them calls setTell to rebuild the price line. ClickOnOK sends uid, pay and zan as they
 * stand and leaves the dialog open.
 */
using UnityEngine;

public class UISongZan : MonoBehaviour {

	public UILabel lab_tell;
	public UISprite spx_xin1;
	public UISprite spx_xin99;
	public UISprite spx_xin9;

	public UISprite spx_pay1;
	public UISprite spx_pay2;

	public Transform tran_head;
	public UILabel lab_name;

	public GameObject prefab_head;

	private long uid = 0;
	private int pay = 0;
	private string ssex = "她"; 
	private int zan = 1;

	public void init(long uid,string name,int head,int sex,int viplevel)
	{
		this.uid = uid;
		if(sex == 0) ssex = "她"; 
		else ssex = "他";

		lab_name.text = name;
		GameObject headObj = GameObject.Instantiate(prefab_head) as GameObject;
		headObj.transform.parent = tran_head;
		headObj.transform.localScale = new Vector3 (1.2F, 1.2F, 1f);
		headObj.transform.localPosition = new Vector3 (0, 0, 0);
		headObj.transform.GetComponent<HeadObj>().init(0,sex,head,viplevel,"mainheadbg");

		setTell();
	}

	//更新送赞提示
	void setTell()
	{
		// The price starts at the pay 0 rate for one zan, and pay 1 replaces both the price and
		// the unit label. With pay 0, 1, 9 or 99 zan cost 1000, 9000 or 95000. With pay 1 they
		// cost 10, 90 or 900. The 99 case adds a note suffix, and the pay 1 branch overwrites it
		// with its own note.
		int jiage = 1000;
		string danwei = "欢乐豆";
		string tell = string.Empty;
		if(zan==9){
			jiage = 9000;
		}else if(zan==99){
			jiage = 95000;
			tell = "（9.5折）";
		}
		if(pay==1){
			jiage = 10;
			if(zan==9) jiage = 90;
			else if(zan==99){
				jiage = 900;
				tell = "（9折）";
			}
			danwei = "欢乐币";
		}

		lab_tell.text = "使用" + jiage + danwei + "给" + ssex + "点" + zan + "个赞" + tell;
	}

	void ClickOnXin1()
	{
		spx_xin1.spriteName = "icon_xuanon";
		spx_xin99.spriteName = "icon_xuanoff";
		spx_xin9.spriteName = "icon_xuanoff";
		zan = 1;
		setTell();
	}
	void ClickOnXin9()
	{
		spx_xin1.spriteName = "icon_xuanoff";
		spx_xin9.spriteName = "icon_xuanon";
		spx_xin99.spriteName = "icon_xuanoff";
		zan = 9;
		setTell();
	}
	void ClickOnXin99()
	{
		spx_xin1.spriteName = "icon_xuanoff";
		spx_xin9.spriteName = "icon_xuanoff";
		spx_xin99.spriteName = "icon_xuanon";
		zan = 99;
		setTell();
	}
	void ClickOnPay1()
	{
		spx_pay1.spriteName = "icon_xuanon";
		spx_pay2.spriteName = "icon_xuanoff";
		// The first pay button maps to pay 0 and the second to pay 1, which is the value setTell
		// and ClickOnOK read.
		pay = 0;
		setTell();
	}
	void ClickOnPay2()
	{
		spx_pay2.spriteName = "icon_xuanon";
		spx_pay1.spriteName = "icon_xuanoff";
		pay = 1;
		setTell();
	}

	public void ClickOnClose()
	{
		GameObject.Destroy(gameObject);
	}


	public void ClickOnOK(){
		HandleMessage.SendSongZan(DontDestroy.game,uid,pay,zan,0); 
		
	}


	public static void ShowSongZan(long uid,string name,int head,int sex,int viplevel)
	{
		// An earlier dialog is found by the name assigned below and destroyed before the new one
		// is built.
		GameObject songzan = GameObject.Find("UISongZan");
		if(songzan!=null){
			GameObject.Destroy(songzan);
		}
		GameObject obj = GameObject.Instantiate(Resources.Load("Prefabs/UISongZan")) as GameObject;
		obj.name = "UISongZan";
		obj.transform.localScale = new Vector3 (1, 1, 1);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.GetComponent<UISongZan>().init(uid,name,head,sex,viplevel);
	}
	
}
