/*
 * Displays one card and tracks its selection. init draws the rank and suit, or a joker face, plus
 * an optional rotated copy of obj_top, then leaves the card playable. bSetDisable true is the
 * playable state, with the collider on and a white colour. Selecting lifts the card to y 35 and
 * dragging tints it. A press is reported to the UIRoomRayEvent on the card's grandparent.
 */
using UnityEngine;

public class Poker : MonoBehaviour {
	public bool isSelect;
	private bool bDrag;
	public UISprite spx_num;
	public UISprite spx_hua;
	public UISprite spx_gui;
	public GameObject obj_top;
	public bool bSetDisable = true;
	public Transform tran_left;

	private int index;
	private int num;

	void Start () {
	}

	public void init(int num, int index, int dept, bool bShowBig){
		this.num = num;
		// Inner sprites draw one depth above the given one.
		int tDepth = dept + 1;
		this.index = index;
		isSelect = false;
		tran_left.localPosition = new Vector3(UIRoom.pokerLeftX, 0, 0);
		if(num == 2000000 || num == 1000000){
			spx_num.gameObject.SetActive(false);
			spx_hua.gameObject.SetActive(false);
			spx_gui.gameObject.SetActive(true);
			spx_gui.spriteName = "g1";
			if(num == 2000000){
				spx_gui.spriteName = "g2";
			}
			spx_gui.depth = tDepth;
		}else{
			spx_gui.gameObject.SetActive(false);
			spx_num.gameObject.SetActive(true);
			spx_hua.gameObject.SetActive(true);
			// The suit index is the last digit modulo 5: 134 gives "z4", and since that index is 4
			// the rank sprite is "he13".
			int hua = num % 10 % 5;
			spx_hua.spriteName = "z"+hua;
			spx_hua.depth = tDepth;
			spx_num.spriteName = "ho"+num/10;
			if(hua == 4 || hua == 2){
				spx_num.spriteName = "he"+num/10;
			}
			spx_num.depth = tDepth;
		}
		
		// Any previous copy is destroyed, so re-initialising does not stack copies.
		Transform obj = transform.FindChild("copy");
		if(obj != null){
			GameObject.Destroy(obj.gameObject);
		}
		if(bShowBig && num < 1000000){
			GameObject objBig = (GameObject)Instantiate(obj_top);
			objBig.name = "copy";
			Transform tran_big = objBig.transform;
			tran_big.parent = transform;
			tran_big.localPosition = new Vector3(0, 5, 0);
			tran_big.Rotate(Vector3.back * 180, Space.Self);
			tran_big.localScale = new Vector3(1f, 1f, 1f);
		}
		
		setDisable(true);
		setDrag(false);
	}
	//是否显示灰色代表不能出的扑克
	public void setDisable(bool set){
		bSetDisable = set;
		if(set){
			GetComponent<BoxCollider>().enabled = true;
			GetComponent<UISprite>().color = Color.white;
		}else{
			GetComponent<BoxCollider>().enabled = false;
			GetComponent<UISprite>().color = MainMenu.color_disableCard;
			if(isSelect){
				setSelect(false);
			}
		}
	}

	public int getCard(){
		return num;
	}

	public void PressOnPoker(){
		transform.parent.parent.GetComponent<UIRoomRayEvent>().PressFirst(index, num);
		setDrag(true);
	}

	public void ChangePaiSelect(){
		isSelect = !isSelect;
		doSelect();
	}

	private void doSelect(){
		// A disabled or unselected card drops to y 0 and is left unselected.
		if(!bSetDisable || !isSelect){
			transform.localPosition = new Vector3(transform.localPosition.x ,0, transform.localPosition.z);
			isSelect = false;
		}else{
			transform.localPosition = new Vector3(transform.localPosition.x, 35, transform.localPosition.z);
		}
	}

	public void setSelect(bool select){
		isSelect = select;
		doSelect();
	}

	public int getIndex(){
		return index;
	}

	public void setDrag(bool set){
		// Disabled cards ignore drag, so they keep their disabled tint.
		if(!bSetDisable){
			return ;
		}
		bDrag = set;
		if(!set){
			GetComponent<UISprite>().color = Color.white;
		}else{
			GetComponent<UISprite>().color = MainMenu.color_dragCard;
		}
	}

	public bool getDrag(){
		return bDrag;
	}
}
