/*
 * Lays out seven daily login rewards, marks the days signed so far and today's reward, and on
 * collect closes itself and shows the coins for today.
 */
using game;
using GUser = game.GUser;
using UnityEngine;

public class UILoginAward : MonoBehaviour {

	public Transform listTran;
	public GameObject LoginAwardObjPrefab;

	private int getDou;

	public void init(GUser.Msg_10_7_ loginAward)
	{
		GameObject list = GameObject.Find("UILoginAward/Camera/UI/List");
		// has is today's day, counting from 1; 0 marks no day, and getDou then stays 0.
		int today = loginAward.has;
		for(int i = 0; i < 7; i ++ )
		{
			bool isAward = false;			
			if(i == today - 1)
			{	
				getDou = loginAward.list[i];
				isAward = true;
			}
			// Days up to and including today are signed (1, as LoginAwradObj reads it), later days 0.
			int signed = 0;
			if(today - 1 >= i)
			{
				signed = 1;
			}
			int startX = -400;
			int y = 0;
			int index = i;
			// Days 0-3 form the top row at x -400, -130, 140, 410; days 4-6 form the row at y
			// -280, shifted half a step to -265, 5, 275.
			if(i >= 4)
			{
				startX = -400 + 135;
				y = -280;
				index -= 4;
			}

			GameObject loginAwardObj = (GameObject)Instantiate(LoginAwardObjPrefab);
			loginAwardObj.transform.parent = listTran;
			loginAwardObj.transform.localPosition = new Vector3(startX + index * 270,y,0);
			loginAwardObj.transform.localScale = new Vector3(1,1,1);
			loginAwardObj.transform.GetComponent<LoginAwradObj>().init(signed,i,
			                                 loginAward.list[i],isAward);
		}
	}

	public void ClickOnGet()
	{
		Destroy(this.gameObject);
		MainScene.ShowAddDou(getDou);
	}
}
