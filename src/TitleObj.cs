/*
 * One tab of a UISecondBG title bar. init sets the tab's title sprites and background, with index
 * 0 using the first-tab backgrounds. setBClick swaps between the normal and selected looks, and a
 * click reports the tab's index back to the UISecondBG.
 */
using UnityEngine;

public class TitleObj : MonoBehaviour {

	public UISprite spx_bg1;
	public UISprite spx_bg;
	public UISprite spx_title;
	public UISprite spx_title1;

	private UISecondBG bg;
	private int index;

	public void init(UISecondBG bg,string title, int index, bool bClick){
		this.bg = bg;
		this.index = index;
		spx_title.spriteName = title;
		// The selected title sprite uses the name with "1" appended, so title "t" uses "t1".
		spx_title1.spriteName = title+1;
		setBClick (bClick);
		if(index == 0){
			spx_bg.spriteName = "title_butfirst";
			spx_bg1.spriteName = "title_butfirst1";
		}else{
			spx_bg.spriteName = "title_but";
			spx_bg1.spriteName = "title_but1";
		}
	}

	public void setBClick(bool bClick){
		// Only the backgrounds are toggled here. The title sprite for the chosen state is resized
		// to its native pixel size.
		if(bClick){
			spx_bg.gameObject.SetActive (false);
			spx_bg1.gameObject.SetActive (true);
			spx_title1.MakePixelPerfect();
		}else{
			spx_bg.gameObject.SetActive (true);
			spx_bg1.gameObject.SetActive (false);
			spx_title.MakePixelPerfect();
		}
	}

	public void ClickOnTitle(){
		bg.ClickOnTitle (index);
	}
}
