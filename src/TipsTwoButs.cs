/*
 * Shows a two-button confirmation panel and runs the chosen action on OK. ShowTips reuses the
 * panel named "UITipsTwoButs" or loads it from Resources. init then stores the caller, type, id
 * and url for ClickOnOk. Either button closes the panel by destroying it.
 */
using UnityEngine;
using game;

public class TipsTwoButs : MonoBehaviour {

	public UILabel lab_tell;
	public UISprite spx_but;

	private long id;
	private int type;//1提出 
	private GameObject caller;
	private string url;

	private void init(GameObject caller, int type, string tips, long id, string url, string okSpriteName)
	{
		lab_tell.text = tips;
		this.type = type;
		this.caller = caller;
		this.id = id;
		this.url = url;
		// An empty okSpriteName leaves the OK button's current sprite in place.
		if(!string.IsNullOrEmpty(okSpriteName)){
			spx_but.spriteName = okSpriteName;
		}
	}

	public static void ShowTips(GameObject caller, int type, string tips, long id, string url, string okSpriteName)
	{
		GameObject obj = GameObject.Find("UITipsTwoButs");
		if (null == obj)
		{
			obj = Instantiate(Resources.Load("Prefabs/UITipsTwoButs")) as GameObject;
			obj.name = "UITipsTwoButs";
		}     
		obj.GetComponent<TipsTwoButs>().init(caller, type, tips, id, url, okSpriteName);
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.localPosition = new Vector3(0,0,0);
	}

	void Start () {
	
	}

	public void ClickOnOk(){
		// A non-empty url takes precedence over type. Types 1 to 3 and 7 call back into a
		// component on caller, types 4, 5 and 8 send messages, and type 6 opens the store. Any
		// other type only closes the panel.
		if(!string.IsNullOrEmpty(url)){
			Application.OpenURL(url);
		}else 
			if(type==1){
			caller.GetComponent<FamilyObj>().ClickOnTiChuOk();
		}else if(type==2){
			caller.GetComponent<FamilyObj>().ClickOnYiJiaoOk();
		}else if(type == 3){
			caller.GetComponent<LoadLogin>().ClickOnYiJiaoOk();
		}else if(type == 4){
			HandleMessage.SendTwoButChoiseOk(DontDestroy.game, id);
		}else if(type == 5){
			HandleMessage.sendMsg(DontDestroy.game, 10, 16, null);
		}else if(type == 6){
			MainStore.ShowStore(2);
		}else if(type == 7){
			caller.GetComponent<UIQianShou>().ClickFenShouOk();
		}else if(type == 8){
			HandleMessage.SendDoOther (DontDestroy.game, id, 7);
		}
		
		ClickOnCancel();
	}

	public void ClickOnCancel(){
		Destroy(gameObject);
	}
}
