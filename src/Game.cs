/*
 * Holds process-wide session settings in static fields and gives each instance its own GSocket,
 * created by initLoginSocket. Update sends a fixed message through HandleMessage at most once
 * every setGe seconds. reConnection closes and re-logs-in either the game-scene connection or the
 * persistent connection, chosen by the socket's port. setPlamUrl rewrites plamUrl, and sometimes
 * host, from plamId.
 */
using System;
using game.GFamily;
using System.Diagnostics.SymbolStore;
using UnityEngine;

public class Game : MonoBehaviour
{
    public static Role role = new Role();
    public static GData gData = null;
    public static int plamId = 10;
    public static int version = 111;
    public static string plamUrl = "http://www.cardgame.example/client/user.action?";
    private GSocket gSocket;
    /// <summary>
    /// 0 means no reconnect has been attempted yet, so the first reconnection call is never
    /// throttled.
    /// </summary>
    private long beforReconnTime = 0;
    public string host = "pdk.cardgame.example";
    public int port = 2070;
	public static bool isQiangQuit = false;
    public static int ServerPort = 2070;
    public static int LogicPort = 2075;
	public static int gameId = 2;
    private long beforTime = DateTime.Now.Ticks;
    private int setGe = 15;
    // Use this for initialization
    void Start()
    {

    }

    public void setPlamUrl()
    {
        // Ids of 19 or less leave plamUrl unchanged, except -10, which also replaces host.
        if (Game.plamId <= 19)
        {
            if (Game.plamId == -10)
            {
                host = "192.168.0.100";
                plamUrl = "http://192.168.0.100/client/user.action?";
            }
            return;
        }

        // Unmatched ids above 19 keep this initial name.
        string plamName = "dxgame";
        if (Game.plamId == 20 || Game.plamId == 21)
            plamName = "dxgame";
        else if (Game.plamId == 23)
            plamName = "oppo";
        else if (Game.plamId == 25 || Game.plamId == 26)
            plamName = "xiaomi";
        else if (Game.plamId == 27)
            plamName = "lenovo";
        else if (Game.plamId == 29)
            plamName = "huawei";
        else if (Game.plamId == 30)
            plamName = "aligames";

        plamUrl = "http://www.cardgame.example/client/" + plamName + ".action?";
    }

    public void initLoginSocket(string host, int port)
    {
        this.host = host;
        this.port = port;
        gSocket = new GSocket(this, host, port);
    }
    
    public GSocket getGameSocket()
    {
        return gSocket;
    }

    public GSocket socket
    {
        get
        {
            return gSocket;
        }
        set
        {
            gSocket = value;
        }
    }

    public void Update()
    {
        long ticks = DateTime.Now.Ticks;
        // Integer division drops the fraction: 14.9 seconds becomes 14, still under setGe's 15, so
        // nothing is sent.
        int elapsed = (int)((ticks - beforTime) / TimeSpan.TicksPerSecond);
        if (elapsed < setGe)
            return;
        beforTime = ticks;
        HandleMessage.sendMsg(this, 10, 5, null);
    }

    public void reConnection()
    {
		if(isQiangQuit)
            return;
		
        long ticks = DateTime.Now.Ticks;
        int elapsed = (int)((ticks - beforReconnTime) / TimeSpan.TicksPerSecond);
        if (beforReconnTime != 0 && elapsed < 6)
            return;
        // The time is stored before the port check, so a call that matches neither branch still
        // blocks retries for 6 seconds.
        beforReconnTime = ticks;

        if (socket.port == LogicPort && Application.loadedLevelName.Equals("GameScene"))
        {
            // Closes the socket of UIRoom.game, which need not be this instance.
            UIRoom.game.socket.close();
            GameObject.Find("GameScene/Camera/UI").GetComponent<GameTypeManager>().ReLogin(0);
    }
        else if (socket.port == ServerPort)
        {
            DontDestroy.game.socket.close();
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().ReLogin();
        }
    }

    public void ConnectionSucess()
    {
        // Compared by reference to tell the persistent instance from other instances.
        if (this == DontDestroy.game)
        {
            Debug.Log("_________________MainConnectionSucess");
        }
        else
        {
            Debug.Log("_________________GameConnectionSucess");
        }

    }
}
