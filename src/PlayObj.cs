/*
 * Drives one seat at the table: head, name, level or family label, ready and pass sprites, clock,
 * the cards just played in one or two rows with a pattern tip, and a chat bubble that can also
 * carry an emoji or a red packet. init binds the seat to a player record, and the room must be
 * given with it; a null player clears the seat. Start clears the seat at once. Played cards stay
 * in chuCards, by reference, until clearChuPai. Chats that arrive while the bubble is showing wait
 * in chatList until Update shows them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayObj : MonoBehaviour {
	public Transform tran_addDou;
	public GameObject pokerPrefab;
	public GameObject head_prefab;
	public GameObject chat;
	public GameObject chuList;
	public GameObject secondChuList;

	public GameObject clock;
	public UILabel lab_name;
	public UISprite spx_tell;
	public UISprite spx_tellTop;
	public UISprite spx_machine; //AI头像上面的AI图标
	public UILabel lab_pxTips;

	public UILabel lab_time;
	public UILabel lab_level;
	public UISprite spx_biaoqing;
	public UILabel lab_message;
	public UILabel lab_familyName; //家族名

	public GameObject obj_hongbao; //红包
	public GameObject obj_IMWin; //打开的窗口
	
	public int sex;
	public int site;
	//这个屋里的人物
	private game.GRoom.MPlayObj play;
	private UIRoom room;
	private List<int> chuCards = null;
	private int curBigDepth;

	private List<game.GGame.Msg_60_30_> chatList = new List<game.GGame.Msg_60_30_>();
	private GameObject headObj;

	/// <summary>
	/// Red packet id from the latest chat that carried one; 0 means none.
	/// </summary>
	private long hbid;
	private long tellBeforTime;
	/// <summary>
	/// Seconds the current chat stays up; setChat recomputes it.
	/// </summary>
	private int showTime = 4;

	// Use this for initialization
	void Start () {
		init(null, null);
	}

	public void showAddDou(int dou){
		string addDouStr = dou.ToString();
		
		// Negative amounts keep their minus sign from ToString; zero shows the text "护身符" instead
		// of a number.
		if(dou > 0){
			addDouStr = "+" + dou;
		}else if(dou == 0){
			addDouStr = "护身符";
		}
		AddDouObj.ShowAddDouObj(tran_addDou, addDouStr, 55);
		// Only the own seat changes the local balance, after a two second wait.
		if(play.uid == Game.role.roleObj.uid){
			StartCoroutine(addMyDou(dou, 2));
		}
	}
	
	private IEnumerator addMyDou(int dou, float waiteTime) {
		yield return new WaitForSeconds(waiteTime);
		Game.role.roleObj.huanLeDou += dou;
		if(Game.role.roleObj.huanLeDou < 0){
			Game.role.roleObj.huanLeDou = 0;
		}
	}

	public void setSpriteTellTop(string spriteName){
		spx_tellTop.gameObject.SetActive(true);
		spx_tellTop.spriteName = spriteName;
	}

	public void setSpriteTell(string spriteName){
		spx_tell.gameObject.SetActive(true);
		spx_tell.spriteName = spriteName;
		spx_tell.MakePixelPerfect();
	}

	public void setIMWinShow(bool show){
		obj_IMWin.SetActive(show);
	}

	public void setMyPlaySee(bool see){
		lab_name.gameObject.SetActive(see);
		spx_tell.gameObject.SetActive(see);
		setHeadSee(see);
	}
	//设置头像是否展示
	public void setHeadSee(bool see){
		if(see){
			headObj.SetActive(true);
		}else{
			headObj.SetActive(false);
		}
	}
	
	public void setLevelSee(bool see){
		// When shown, other players get their family name in brackets; when hidden, the same label
		// shows their address instead. The own seat never shows it.
		if(see){
			lab_level.gameObject.SetActive(true);
			lab_level.text = "等级:" + play.level;
			if(play != null && !string.IsNullOrEmpty(play.familyName) && Game.role.roleObj.uid != play.uid){
				lab_familyName.gameObject.SetActive(true);
				lab_familyName.text = "【"+ play.familyName+"】";
			}else{
				lab_familyName.gameObject.SetActive(false);
			}
		}else{
			lab_level.gameObject.SetActive(false);
			if(play != null && !string.IsNullOrEmpty(play.address) && Game.role.roleObj.uid != play.uid){
				lab_familyName.gameObject.SetActive(true);
				lab_familyName.text = play.address;
			}else{
				lab_familyName.gameObject.SetActive(false);
			}
		}
	}

	//将该组件都清除
	public void setAllFalse(){
		clearChuPai();
		if(headObj != null) headObj.SetActive(false);
		setLevelSee(false);
		lab_name.text = string.Empty;
		spx_tell.gameObject.SetActive(false);
		spx_tellTop.gameObject.SetActive(false);
		clock.SetActive(false);
		spx_machine.gameObject.SetActive(false);
		lab_familyName.gameObject.SetActive(false);
		obj_IMWin.SetActive(false);
		// The own seat keeps its player record, so getUid still returns the own uid after
		// clearing; other seats drop theirs.
		if(play != null && play.uid != Game.role.roleObj.uid){
			play = null;
		}
	}
	//清楚出的牌
	public void clearChuPai(){
		if(chuCards != null){
			// chuCards is the list that was passed to chuPai, so this empties the caller's list
			// too.
			chuCards.Clear();
		}
		// Both rows name their cards poker0, poker1 and so on. Destroy takes effect at the end of
		// the frame, so childCount stays fixed while the loop runs.
		if(chuList.transform.childCount > 0){
			for(int i=0; i<chuList.transform.childCount; i++){
				Transform tran = chuList.transform.Find("poker"+i);
				if(tran != null){
					GameObject.Destroy(tran.gameObject);
				}
			}
		}
		if(secondChuList.transform.childCount > 0){
			for(int i=0; i<secondChuList.transform.childCount; i++){
				Transform tran = secondChuList.transform.Find("poker"+i);
				if(tran != null){
					GameObject.Destroy(tran.gameObject);
				}
			}
		}
		
		spx_tell.gameObject.SetActive(false);
		lab_pxTips.gameObject.SetActive(false);
	}

	//得到当前出的牌
	public List<int> getChuCards(){
		return chuCards;
	}
	
	public string setPaiXingTips(int paixing, int num){
		string paiXingTips = null;
		string clipSound = string.Empty;
		switch(paixing){
		case 3:
			paiXingTips = "三带二";
			clipSound = "threeAndTwo";
			break;
		case 4:
			// num is the card count, so 6 cards give "3连对".
			paiXingTips = (num/2) + "连对";
			clipSound = "liandui";
			break;
		case 5:
			paiXingTips = "炸弹";
			clipSound = "bomb";
			break;
		case 6:
			paiXingTips = "四带三";
			clipSound = "fourAndThree";
			break;
		case 7:
			paiXingTips = "飞机";
			clipSound = "plane";
			break;
		case 8:
			paiXingTips = num + "连顺";
			clipSound = "shunzi";
			break;
		case 1:
			paiXingTips = "单牌";
			break;
		case 2:
			paiXingTips = "对子";
			break;
		}
		// Singles, pairs and unknown codes return an empty sound name; unknown codes also hide the
		// tip.
		setPaiXingTips(paiXingTips);
		return clipSound;
	}

	public void setPaiXingTips(string tips){
		if(tips == null){
			lab_pxTips.gameObject.SetActive(false);
		}else{
			lab_pxTips.gameObject.SetActive(true);
			lab_pxTips.text = tips;

			// The tip sits at y 130, or at 175 when a second row of cards is showing.
			int y = 130;
			if(secondChuList.transform.childCount > 0) {
				y += 45;
			}
			lab_pxTips.transform.localPosition = new Vector3(0, y, 0);
		}
	}

	//显示出的牌
	public void chuPai(List<int> cards){
		// Adds cards on top of whatever is already shown; clearChuPai removes earlier ones.
		chuCards = cards;
		if(cards.Count == 0){
			setSpriteTell("icon_yaobuqi");
		}else{
			// Eight or more cards split into two rows, with the first row getting the larger half:
			// 9 cards give 5 at y 45 and 4 at y -45.
			if(cards.Count >= 8){
				int firstCount = cards.Count / 2;
				if(cards.Count % 2 != 0){
					firstCount += 1;
				}
				doFirstChuPai(cards, firstCount, 45);
				doSecondChuPai(cards, cards.Count - firstCount, -45);
			}else{
				doFirstChuPai(cards, cards.Count, 0);
			}
		}
	}

	private void doFirstChuPai(List<int> cards, int showSize, int y) {
		// Cards are spaced ge apart and centred on x 0: with 5 cards beginX is -2ge, so the cards
		// sit from -2ge to 2ge.
		float ge = UIRoom.ge * 0.65f;
		float width = (showSize - 1) * ge;
		float beginX = -width / 2;
		for(int i=0; i<showSize; i++){
			int card = cards[i];
			GameObject obj = (GameObject)Instantiate(pokerPrefab); 
			obj.name = "poker" + i; 
			int depth = i;
			// Ends at showSize - 1, the base depth that the second row adds to.
			curBigDepth = depth;
			obj.transform.GetComponent<UISprite>().depth = depth;
			obj.transform.parent = chuList.transform; 
			obj.transform.localPosition = new Vector3(beginX+i*ge, y, 0);
			obj.transform.localScale = new Vector3(0.9f, 0.9f, 1);
			obj.GetComponent<Poker>().init(card, i, depth, true);
			obj.GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void doSecondChuPai(List<int> cards, int showSize, int y) {
		float ge = UIRoom.ge * 0.6f;
		float width = (showSize - 1) * ge;
		float beginX = -width / 2;
		for(int i=0; i<showSize; i++){
			int card = cards[cards.Count - showSize + i];
			GameObject obj = (GameObject)Instantiate(pokerPrefab); 
			obj.name = "poker" + i; 
			int depth = i + curBigDepth;
			obj.transform.GetComponent<UISprite>().depth = depth;
			obj.transform.parent = secondChuList.transform; 
			obj.transform.localPosition = new Vector3(beginX+i*ge, y, 0);
			obj.transform.localScale = new Vector3(0.9f, 0.9f, 1);
			obj.GetComponent<Poker>().init(card, i, depth, true);
			obj.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public GameObject getHeadObj(){
		return headObj;
	}

	//初始化人物信息
	public void init(UIRoom room, game.GRoom.MPlayObj play){
		this.room = room;
		this.play = play;
		if (play != null) {
			sex = play.sex;
			lab_name.text = play.name;
			setLevelSee(true);
			// The head is created once and reused for later players.
			if(headObj == null){
				headObj = ((GameObject)Instantiate(head_prefab));
				headObj.transform.parent = transform;
				headObj.transform.localPosition = new Vector3(0, 0, 0);
				headObj.transform.localScale = new Vector3(1.5f, 1.5f, 1);
			}else if(!headObj.activeSelf){
				headObj.SetActive(true);
			}
			
			headObj.transform.GetComponent<HeadObj>().init(play.uid, play.sex, play.head, play.vipLevel,"gameheadbg");
			headObj.transform.GetComponent<HeadObj>().setEventType(this.gameObject, 1);
			headObj.transform.GetComponent<HeadObj>().setClickType(1);
			if(play.ready == 1){
				setSpriteTell("icon_ready");
			}else{
				spx_tell.gameObject.SetActive(false);
			}
			
			// room is read here, so it must be given with a player; the clock starts at 15 unless
			// the room state is -1.
			if(room.room.state != -1){
				clock.SetActive(true);
				clock.GetComponent<Clock>().init(15);
			}
		} else {
			setAllFalse();
		}
	}

	public void ClickOnHead(){
		if(play != null){
			// Opens an already fetched profile when there is one; otherwise asks through
			// UIRoom.game for machine uids and through DontDestroy.game for others.
			if(Game.role.seeOtherMap != null && Game.role.seeOtherMap.ContainsKey(play.uid)){
				UISeeOther.SeeOther(UIRoom.game, play.uid);
			}else if(GameUtils.isMachine(play.uid)){
				HandleMessage.SendDoOther(UIRoom.game, play.uid, 1);
			}else{
				HandleMessage.SendDoOther(DontDestroy.game, play.uid, 1);
			}
		}
	}

	public void ClickOnChangeSite(){
		HandleMessage.SendChangeSite(UIRoom.game, site);
	}
	
	public void ClickOnHongBao(){
		if(hbid != 0){
			HandleMessage.SendGetHongBao(DontDestroy.game, hbid);
		}
	}

	void Update () {
		if(chat.activeSelf){
			long newTime = System.DateTime.Now.Ticks;
			// Counts whole seconds since the current chat appeared; the bubble moves on only once
			// showTime is exceeded, so a showTime of 4 means at least 5 seconds.
			int time = (int)((newTime - tellBeforTime) / System.TimeSpan.TicksPerSecond);
			if(time > showTime){
				if(chatList.Count > 0){
					game.GGame.Msg_60_30_ tempChat = chatList[0];
					setChat(tempChat);
					chatList.Remove(tempChat);
				}else{
					chat.SetActive(false);
				}
			}
		}
	}

	public void AddChat(game.GGame.Msg_60_30_ chat){
		// A new chat shows at once only when the bubble is hidden.
		if(!this.chat.activeSelf){
			setChat(chat);
		}else{
			chatList.Add(chat);
		}
	}

	private void setChat(game.GGame.Msg_60_30_ chat){
		string tell = chat.tell;
		long hbid = chat.hbid;
		tellBeforTime = System.DateTime.Now.Ticks;
		showTime = 4;
		// Adds one second per five characters, so a 23-character message gets 8.
		showTime += chat.tell.Length / 5;
		if(!this.chat.activeSelf){
			this.chat.SetActive(true);
			if(play.uid == Game.role.roleObj.uid){
				// The own seat's bubble position depends on whether room.list holds anything.
				if(room.list == null || room.list.Count <= 0){
					this.chat.transform.localPosition = new Vector3(-250, 96, 0);
				}else{
					this.chat.transform.localPosition = new Vector3(0, 255, 0);
				}
			}
		}
		
		// A nonzero hbid shows the red packet with any text beside it; a later chat without one
		// leaves the stored id unchanged.
		if(hbid != 0){
			this.hbid = hbid;
			lab_message.gameObject.SetActive(false);
			spx_biaoqing.gameObject.SetActive(false);
			obj_hongbao.SetActive(true);
			obj_hongbao.transform.localPosition = new Vector3(0, 0, 0);
			string content = string.Empty;
			if(!string.IsNullOrEmpty(tell)){
				obj_hongbao.transform.localPosition = new Vector3(-80, 0, 0);
				content = tell;
			}
			obj_hongbao.GetComponentInChildren<UILabel>().text = content;
		}else{
			obj_hongbao.SetActive(false);
			// A leading slash marks an emoji: "/12" shows sprite "12", and an empty or non-numeric
			// rest shows sprite "0".
			if(tell.StartsWith("/")){
				string biaoqing = tell.Substring(1);
				int id = 0;
				if(!string.IsNullOrEmpty(biaoqing)){
					try{
						id = int.Parse(biaoqing);
					}catch(System.Exception){
						
					}
				}
				
				lab_message.gameObject.SetActive(false);
				spx_biaoqing.gameObject.SetActive(true);
				spx_biaoqing.spriteName = id.ToString();
			}else{
				spx_biaoqing.gameObject.SetActive(false);
				lab_message.gameObject.SetActive(true);
				lab_message.text = tell;
			}
		}
	}

	public long getUid(){
		// 0 means no player is bound.
		if(play == null){
			return 0;
		}
		return play.uid;
	}

	public game.GRoom.MPlayObj getPlay(){
		return play;
	}

	public string getName(){
		// Read from the label, so it is empty after setAllFalse, even for the own seat.
		return lab_name.text;
	}
}
