/*
 * Family settings window. It sends a new name and a new signature, toggles auto sign-up, and,
 * after the obj_tips confirmation, sends 30/18 and closes both this window and the family window.
 * ShowFamilyManager opens at most one window with this name.
 */
using UnityEngine;

public class UIFamilyManager : MonoBehaviour {

	public UIInput mInput;

    public UIInput mInputQianMing;

	public GameObject obj_tips;

	public UISprite spx_auto;

    public UILabel lab_qianming;

    public void submit()
    {
        // An empty name sends nothing and shows no tip.
        if (!string.IsNullOrEmpty(mInput.value))
        {
            if (mInput.value.Length <= 0)
            {
                DontDestroy.ShowTips("请您输入新名字不能为空!");
                return;
            }
            HandleMessage.SendFamilyChangeName(DontDestroy.game, mInput.value);
        }
    }

    public void submitQianMing()
    {
        string qianming = mInputQianMing.value;
        if (!string.IsNullOrEmpty(qianming))
        {
            HandleMessage.SendFamilyChangeQianMing(DontDestroy.game, qianming);
            // The local family signature is changed right after sending, without waiting for a
            // reply; this needs Game.role.family to be set.
            Game.role.family.qianming = qianming;
        }
    }

	public void init(){
		obj_tips.SetActive(false);
		if (Game.role.family != null) {
				if(Game.role.family.autoBM == 1){//自动报名的
						this.spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanon";
				}else{
						this.spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanoff";
				}
		}
        // With no signature the label is cleared, so no text from an earlier signature stays.
        if (!string.IsNullOrEmpty(Game.role.family.qianming))
        {
            lab_qianming.text = Game.role.family.qianming;
        }
        else
        {
            lab_qianming.text = string.Empty;
        }
	}

	public void ClickOnClose(){
			Destroy (this.gameObject);
	}

	public void ClickOnJC(){
			obj_tips.SetActive(true);
	}


	public void ClickOnJCOK(){
			// Sends 30/18, then closes this window and the family window found by name.
			HandleMessage.sendMsg(DontDestroy.game,30,18);
			ClickOnClose();
			GameObject obj = GameObject.Find("UIFamily");
			if (obj != null) {
					Destroy(obj);
			}
	}

	//自动报名开关
	public void ClickOnAuto(){
			int autoBM = 0;
			// The toggle's current state is read from the sprite name: "icon_xuanon" switches to
			// off and sends 0; any other name switches to on and sends 1. The local family value
			// and the server are both updated.
			if (this.spx_auto.GetComponent<UISprite>().spriteName.Equals("icon_xuanon")) {
					this.spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanoff";
			} else {
					this.spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanon";
					autoBM = 1;
			}
			Game.role.family.autoBM = autoBM;
			HandleMessage.SendSetFamilyAutoBM(DontDestroy.game,autoBM);
	}

	public void ClickOnJCCancel(){
			this.obj_tips.SetActive(false);
	}

	
	public static void ShowFamilyManager(){
			GameObject thisObj = GameObject.Find ("UIFamilyManager");
			// An open window is left as it is; it is not re-initialised.
			if (thisObj != null) {
					return;
			}
			GameObject obj = Instantiate(Resources.Load("Prefabs/UIFamilyManager")) as GameObject;
			obj.name = "UIFamilyManager";
			obj.GetComponent<UIFamilyManager>().init();
			obj.transform.localScale = new Vector3(1,1 ,1);
			obj.transform.localPosition = new Vector3(0,0,0);
	}
}
