/*
 * Controls the room screen's layout. It picks and applies the background skin, shows the host,
 * guest or match button depending on the room and build passed to init, and hides them when a game
 * starts. It also reconnects to a room by reopening the login socket and sending the reconnect
 * request after a delay. It writes to the UIRoom on the same object: its room, background texture,
 * queue panel and buttons.
 */
using UnityEngine;
using System.Collections;

public class GameTypeManager : MonoBehaviour {

	public GameObject MyRoomCenter;

	public UIRoom uiRoom;

	//城战房间每个“房主”的信息管理界面
	public GameSiRenOobj sirenObj;
	//呼出房主的邀请界面
	public UIYaoQing yaoqingObj;

	public GameObject but_fangZhus;

	public GameObject but_kerens;

	public GameObject but_self;

	public UISprite spx_gameType;

	public UILabel lab_fangzhu;

	public int curShowPiFuId  = 0; 

	void Awake(){
		// uiRoom must be fetched before setPiFU runs, because setPiFU writes to uiRoom.tex_bg and
		// uiRoom.obj_pifu.
		this.uiRoom = GetComponent<UIRoom>();
		setPiFU(-1);
	}

	// Use this for initialization
	void Start () {
	
	}

	public void setGameStart(){
		this.but_fangZhus.SetActive (false);
		this.but_kerens.SetActive (false);
		this.but_self.SetActive (false);
		this.uiRoom.obj_paiDui.SetActive(false);
		// The host panel switches to the in-game layout only if it is already visible.
		if (this.sirenObj.obj_sirenObj.activeSelf) {
				this.sirenObj.showGameing();
		}
	}

	/// <summary>
	/// -1 means use the player's current skin; any other value overrides it. If the texture
	/// "Texture/bg"+id is missing, an explicit id shows a tip, while -1 quietly keeps the current
	/// background.
	/// </summary>
	public void setPiFU(int setpifu){
		int pifuid = Game.role.roleObj.curPiFu;
		if (setpifu != -1) {
				pifuid = setpifu;
		}
		string texName = "bg" + pifuid;
		Object o = Resources.Load ("Texture/" + texName);
		if (o != null) {
				this.uiRoom.tex_bg.mainTexture = Instantiate (o) as Texture;
				this.uiRoom.tex_bg.mainTexture.name = texName;
				float screenRatio = (float)Screen.width / (float)Screen.height;
				float texRatio = (float)this.uiRoom.tex_bg.mainTexture.width / (float)this.uiRoom.tex_bg.mainTexture.height;
				// The texture is stretched to the screen only when the screen is at least as wide,
				// relative to its height, as the texture. For example, a 1920x1080 screen (1.78)
				// with a 1280x720 texture (1.78) is stretched; a 4:3 screen keeps the texture's
				// size.
				if (screenRatio >= texRatio) {
						this.uiRoom.tex_bg.width = Screen.width;
						this.uiRoom.tex_bg.height = Screen.height;
				}
		} else if(setpifu != -1){
				DontDestroy.ShowTips("您的版本不支持该皮肤，请您在帮助界面升级游戏版本！");
		}
	
		// The skin manager is reopened only when the shown skin id changes and a "UIPiFu" object
		// exists.
		if (this.curShowPiFuId != pifuid) {
				this.curShowPiFuId = pifuid;
				GameObject obj = GameObject.Find("UIPiFu");
				if(obj != null){
						UIPiFu.ShowPifuManager();
				}
		}
		// The skin button sprite is renamed even when the texture failed to load.
		this.uiRoom.obj_pifu.transform.Find ("bg").GetComponent<UISprite> ().spriteName = "bg"+pifuid;
	}

	/**
     * 换皮肤按钮
     */
	public void ClickOnPiFu(){
		// Requests with flag 0 while no skin list is cached, and with flag 1 once one is.
		if (Game.role.pifuList == null) {
			HandleMessage.SendGetPiFuData (DontDestroy.game, 0);
		} else {
			HandleMessage.SendGetPiFuData (DontDestroy.game, 1);
		}	
	}

	/// <summary>
	/// The match button (but_self): asks the table server to queue for a match (50_10), which
	/// answers with the queue (50_18).
	/// </summary>
	public void ClickOnSelf(){
		HandleMessage.SendChangeRoomType(UIRoom.game, 1);
	}

	public void setAllRoomButObjsFalse(){
			MyRoomCenter.SetActive (false);
			uiRoom.obj_paiDui.SetActive (false);
			uiRoom.but_ready.SetActive (false);
			uiRoom.but_change.SetActive (false);
			this.but_fangZhus.SetActive (false);
			this.but_kerens.SetActive (false);
			this.but_self.SetActive (false);
	}

		/*
     * 私人房间类型初始化
     * 类型，0为私人随机房间，1为城战
     */
		public void init(int type,game.GRoom.MRoomObj room,game.GRoom.MBuildObj mBuild) {
				Debug.Log("___________init___________"+type+","+mBuild);
				if (room != null) {
						this.uiRoom.room = room;
						//刷新游戏类型
						this.spx_gameType.spriteName = "icon_xuanqu1_"+room.gameType;
						this.spx_gameType.MakePixelPerfect();
				}

				//刷新皮肤
				if (room != null && room.pifu > 0) {
						setPiFU (room.pifu);
				} else {
						setPiFU (-1);
				}

				//先清理各界面
				setAllRoomButObjsFalse ();

				if (mBuild != null) {

						//初始化"房主信息"
						this.sirenObj.init (mBuild, uiRoom);
						
						// Room state 1 shows the in-game layout with no host or guest button.
						// Otherwise the builder (matched by uid) gets the host buttons and
						// everyone else gets the guest buttons.
						if (room != null && room.state == 1) {//现实正在游戏的纸面
								this.sirenObj.showGameing();
						} else {
								this.sirenObj.showEnterSiRenRoom();
								if(mBuild.buildUid == Game.role.roleObj.uid){
										this.but_fangZhus.SetActive(true);
								}else{
										this.but_kerens.SetActive(true);
								}
						}
				}else{
						this.sirenObj.setAllFalse();
						// A room-less reset (type 0 with no room) shows no match button.
						if(type == 0 && room != null && room.state == -1){
								this.but_self.SetActive(true);
						}
				}
		}

		public void ReLogin(int roomId){
				// A positive roomId closes the world chat, cancels an active queue and shows a
				// loading screen. Any other value only reopens the socket and sends the reconnect
				// request.
				if (roomId > 0) {
						GameObject TalkObj = GameObject.Find ("UIWorldChat");
						if (TalkObj != null) {
								Destroy (TalkObj);
						}
						if (this.uiRoom.obj_paiDui.activeSelf) {
								HandleMessage.SendCancelPaiDui(UIRoom.game,1);
						}
						LoadingManager.ShowLoading (5001, "正在为您连接私人房间【" + roomId + "】", 15);
				}
				
				// The new login socket reuses the current socket's host and port.
				UIRoom.game.initLoginSocket (UIRoom.game.socket.host, UIRoom.game.socket.port);
				StartCoroutine (SendLoginLogic (UIRoom.game,roomId));
		}
	
		private IEnumerator SendLoginLogic(Game game,  int roomId)
		{
				// Waits three seconds before sending the reconnect request through UIRoom.game.
				yield return new WaitForSeconds (3f);
				HandleMessage.SendReconnGameRoom (UIRoom.game,roomId);
		}
}
