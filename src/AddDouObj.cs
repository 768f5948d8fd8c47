using System.Collections;
using UnityEngine;

/// <summary>
/// Floating score text over a seat ("+100", "-50", "护身符"); it goes away by itself.
/// </summary>
public class AddDouObj : MonoBehaviour {

	public UILabel lab_dou;

	/// <summary>
	/// Shows text under parent at height n, for 1.5 s.
	/// </summary>
	public static void ShowAddDouObj(Transform parent, string text, int n)
	{
		GameObject obj = Instantiate(Resources.Load("Prefabs/AddDouObj")) as GameObject;
		obj.name = "AddDouObj";
		obj.transform.parent = parent;
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, n, 0);
		AddDouObj addDou = obj.GetComponent<AddDouObj>();
		addDou.lab_dou.text = text;
		addDou.StartCoroutine(addDou.close(1.5f));
	}

	private IEnumerator close(float time)
	{
		yield return new WaitForSeconds(time);
		Destroy(gameObject);
	}
}
