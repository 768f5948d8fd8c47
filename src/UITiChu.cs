/*
 * A blocking notice. ShowTiChu stops loading and shows the message, and a second call while it is
 * open is ignored. The buttons shown depend on Game.plamId: below 20 the player can return to
 * LoginScene, otherwise the only choice is to quit.
 */
using UnityEngine;

public class UITiChu : MonoBehaviour {

	public UILabel lab_tell;
	public GameObject obj_plamButs;
	public GameObject obj_myPlamButs;


	void init(string tell)
	{
		if(Game.plamId<20){
			obj_plamButs.SetActive(false);
			obj_myPlamButs.SetActive(true);
		}else{
			obj_plamButs.SetActive(true);
			obj_myPlamButs.SetActive(false);
		}
		lab_tell.text = tell;
	}

	public void ClickOnOK()
	{
		Application.Quit();
	}
	
	public static void ShowTiChu(string tell)
	{
		LoadingManager.StopLoading();
		if(GameObject.Find("UITiChu")!=null) return;

		GameObject obj = GameObject.Instantiate(Resources.Load("Prefabs/UITiChu")) as GameObject;
		obj.name = "UITiChu";
		obj.transform.GetComponent<UITiChu>().init(tell);
    }


	public void ClickOnLogin()
	{
		if(Game.plamId<20){
			UILoading.bZhuXiao = true;
			// LoginScene is loaded only when it is not already the current scene, and the notice
			// is destroyed in both cases.
			if(!Application.loadedLevelName.Equals("LoginScene")){
				Application.LoadLevel("LoginScene");
			}
			GameObject.Destroy(gameObject);
		}else{
			Application.Quit();
		}
	}

}
