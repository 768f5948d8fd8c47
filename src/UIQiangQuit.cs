using UnityEngine;

/// <summary>
/// Forced-quit notice (10_51): the account was taken over, so the client stops reconnecting.
/// </summary>
public class UIQiangQuit : MonoBehaviour {

	public UILabel lab_tell;

	/// <summary>
	/// Shows tips and marks the quit as forced (Game.reConnection then does nothing).
	/// </summary>
	public static void ShowQingQuit(string tips)
	{
		Game.isQiangQuit = true;
		LoadingManager.StopLoading();
		GameObject obj = GameObject.Find("UIQiangQuit");
		if (obj == null)
		{
			obj = Instantiate(Resources.Load("Prefabs/UIQiangQuit")) as GameObject;
		}
		obj.name = "UIQiangQuit";
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UIQiangQuit>().lab_tell.text = tips;
	}

	public void ClickOnOK()
	{
		Application.Quit();
	}

	public void ClickOnClose()
	{
		Destroy(gameObject);
	}
}
