/*
 * Connects to a logic server for a room or game type. It fills in a default loading tip and a
 * default server address when none is given. It then opens the socket, shows a 20-second loading
 * indicator under key 5001, and four seconds later sends the login message from a coroutine.
 * bLoding blocks further calls until that coroutine has finished.
 */
using game;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class LoginLogicObj : MonoBehaviour 
{
    private bool bLoding = false;//正在登录logic
	/// <summary>
	/// tips为设置值得话则显示这个值
	/// </summary>
	public void LoginLogic(int type,int gameType, string url, int roomId, int createTypes, string tips)
	{
		if (bLoding)
        {//正在连接中
            return;
        }
		bLoding = true;

		// Type 10 names the room type in the tip; every other type gets the generic room-server
		// text.
		if (string.IsNullOrEmpty(tips))
		{
			if (type == 10)
			{
				tips = "根据您游戏纪录正在登录【" + getChangNameByType(gameType) + "】服务器..";
			}
			else 
			{
				tips = "正在登陆房间服务器...";
			}
		}
        if (string.IsNullOrEmpty(url))
        {
            // Game types 1 to 4 use the selected server's address; all others use shareUrl.
            if (gameType <= 4 && gameType >= 1)
            {
                url = Game.role.serverObj.url;
            }
            else 
            {
                url = Game.role.shareUrl;
            }
        }

		LoadingManager.ShowLoading(5001, tips, 20);
		UIRoom.game.initLoginSocket(url, Game.LogicPort);
		StartCoroutine(SendLoginLogic(UIRoom.game, type, gameType, roomId, createTypes));
	}

	IEnumerator SendLoginLogic(Game game, int type, int gameType, int roomId, int createTypes)
	{
		// The login message is only sent after this delay, once the socket opened above has had
		// time to connect.
		yield return new WaitForSeconds(4);
		HandleMessage.SendLoginLogic(game, type, roomId, createTypes, gameType);
		// The private chat is a panel of the chat window, whose root is "UIWorldChat".
		GameObject uiSiLiao = GameObject.Find("UIWorldChat");
		Destroy(uiSiLiao);
		bLoding = false;
	}

	/// <summary>
	/// Maps 2 to 7 to room names. Any other value, 1 included, falls back to "菜鸟场".
	/// </summary>
	public static string getChangNameByType(int type)
	{
		if (type == 2)
		{
			return "中级场";
		}
		else if (type == 3)
		{
			return "高级场";
		}
		else if (type == 4)
		{
			return "大师场";
		}
		else if (type == 5)
		{
			return "私人房间";
		}
		else if (type == 6)
		{
			return "家族战场";
		}
        else if (type == 7)
		{
			return "比赛场";
		}

		return "菜鸟场";
	}
}
