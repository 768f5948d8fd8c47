/*
 * Builds an emoticon picker. ShowBiaoQing finds the open panel named "UIBiaoQing" or loads it from
 * Resources, then init clears both lists and fills them. The top list is a short row whose length
 * depends on type, and the main list is a grid of emoticons 10 to 57. Each emoticon gets the type,
 * its number and this picker, and the private-chat uid is kept on the picker.
 */
using UnityEngine;

public class UIBiaoQing : MonoBehaviour {

	public Transform listTran;
	public Transform listPTTran;
	public GameObject biaoQingPrefab;

    public long curSiLiaoUid;
	
	void Start () {
	
	}

	void init(int type, long curSiLiaoUid)
    {
        this.curSiLiaoUid = curSiLiaoUid;
		// A picker shown again drops its earlier set before building this one.
		for(int i=0;i<listPTTran.childCount;i++) Destroy(listPTTran.GetChild(i).gameObject);
		for(int i=0;i<listTran.childCount;i++) Destroy(listTran.GetChild(i).gameObject);

		 // The top row has three entries, numbered 0 to 2; types 1, 2 and 4 add a fourth.
		 int count = 3;
		 bool hasMag = false;
		if(type == 1||type==2||type==4){
			count +=1;
			hasMag = true;
		}
		for(int i=0;i<count ;i++){
			
			GameObject obj = GameObject.Instantiate(biaoQingPrefab)as GameObject;
			obj.name = "biaoqing"+i;
			obj.transform.localScale = new Vector3(1,1,1);
			if(hasMag && i==count-1){
				// The extra entry is given number 8 and placed at x 180. Setting i to 8 also ends
				// the loop, because the loop condition fails on the next pass.
				i = 8;
				obj.transform.localPosition = new Vector3(180,240,0);
			}else{
				// Entries sit 120 apart starting at x -420, so 0, 1 and 2 are at -420, -300 and
				// -180.
				obj.transform.localPosition = new Vector3(-420+i*120,240,0);
			}
			obj.transform.parent = listPTTran;
			obj.GetComponent<BiaoQingObj>().init(type,i, this);
		}

		for(int i=10;i<=57;i++){
			GameObject obj = GameObject.Instantiate(biaoQingPrefab)as GameObject;
			obj.name = "biaoqing"+i;
			obj.transform.localScale = new Vector3(1,1,1);
			
			// The grid has eight per row, 120 apart. Number 19 is offset 9, which gives column 1
			// and row 1, at x -300 and y -30.
			float x = -420+(i-10)%8*120;
			float y = 90-(i-10)/8*120;
			obj.transform.localPosition = new Vector3(x,y,0);
			obj.transform.parent = listTran;
			obj.GetComponent<BiaoQingObj>().init(type,i, this);
		}
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}

    public static void ShowBiaoQing(int type, long curSiLiaoUid)
    {
        // An open picker is reused; init replaces its emoticons.
        GameObject obj = GameObject.Find("UIBiaoQing");
        if (null == obj)
        {
            obj = Instantiate(Resources.Load("Prefabs/UIBiaoQing")) as GameObject;
        }
        obj.name = "UIBiaoQing";
        obj.transform.localScale = new Vector3(1, 1, 1);

        obj.GetComponent<UIBiaoQing>().init(type, curSiLiaoUid);
    }
}
