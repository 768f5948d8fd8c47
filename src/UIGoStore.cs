/*
 * A prompt that offers to open the store; ShowGoStore keeps a single instance, and its tips, store
 * type and good id are kept for ClickOnGo to pass on.
 */
using UnityEngine;

public class UIGoStore : MonoBehaviour {

	public UILabel lab_tips;
	private int type;
	private int goodId;

	public void ClickOnCancel()
	{
		Destroy(gameObject);
	}

	public void ClickOnGo()
	{	
		// Destroy takes effect at the end of the frame, so type and goodId below are still read
		// after closing.
		ClickOnCancel();
		GameObject worldChat = GameObject.Find("UIWorldChat");
		if(worldChat != null)
		{
			Destroy(worldChat);
		}
		MainStore.ShowStore(type,goodId);
	}

	private void init(string tips,int type,int goodId)
	{
		this.type = type;
		this.goodId = goodId;
		lab_tips.text = tips;
	}
	
	public static void ShowGoStore(string tips,int type,int goodId)
	{
		GameObject old = GameObject.Find("UIGoStore");
		if(old != null)
		{
			return;
		}
		
		GameObject goStore = (GameObject)Object.Instantiate(Resources.Load("Prefabs/UIGoStore"));
		goStore.name = "UIGoStore";
		goStore.transform.localScale = new Vector3(1,1,1);
		goStore.transform.localPosition = new Vector3(0,0,0);
		goStore.GetComponent<UIGoStore>().init(tips,type,goodId);
	}
}
