/*
 * Lets the player pick one entry amount from four toggles and sends it when the panel closes.
 */
using UnityEngine;

public class RoomQiYueGoldSet : MonoBehaviour {
	public UISprite spx_100;
	public UISprite spx_200;
	public UISprite spx_500;
	public UISprite spx_1000;

	/// <summary>
	/// 0 means nothing is selected.
	/// </summary>
	private int gold; //设定的 入场/签约 金额

	// Use this for initialization
	public void init () {
		// Also called to clear a selection, not only at set-up.
		gold = 0;
		spx_100.spriteName = "duoxuanoff";
		spx_200.spriteName = "duoxuanoff";
		spx_500.spriteName = "duoxuanoff";
		spx_1000.spriteName = "duoxuanoff";
	}

	public void ClickOn100(){
		// The selected state is read back from the sprite name; clicking the chosen amount again
		// clears everything through init.
		if(spx_100.spriteName == "duoxuanon"){
			init();
		}else{
			gold = 100;
			spx_100.spriteName = "duoxuanon";
			spx_200.spriteName = "duoxuanoff";
			spx_500.spriteName = "duoxuanoff";
			spx_1000.spriteName = "duoxuanoff";
		}
	}

	public void ClickOn200(){
		if(spx_200.spriteName == "duoxuanon"){
			init();
		}else{
			gold = 200;
			spx_100.spriteName = "duoxuanoff";
			spx_200.spriteName = "duoxuanon";
			spx_500.spriteName = "duoxuanoff";
			spx_1000.spriteName = "duoxuanoff";
		}
	}

	public void ClickOn500(){
		if(spx_500.spriteName == "duoxuanon"){
			init();
		}else{
			gold = 500;
			spx_100.spriteName = "duoxuanoff";
			spx_200.spriteName = "duoxuanoff";
			spx_500.spriteName = "duoxuanon";
			spx_1000.spriteName = "duoxuanoff";
		}
	}

	public void ClickOn1000(){
		if(spx_1000.spriteName == "duoxuanon"){
			init();
		}else{
			gold = 1000;
			spx_100.spriteName = "duoxuanoff";
			spx_200.spriteName = "duoxuanoff";
			spx_500.spriteName = "duoxuanoff";
			spx_1000.spriteName = "duoxuanon";
		}
	}

	public void ClickOnClose(){
		gameObject.SetActive(false);
		// Closing with nothing chosen sends no request.
		if(gold != 0){
			HandleMessage.SendQiYueChoinse(UIRoom.game, gold);
		}
	}
}
