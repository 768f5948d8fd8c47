// The host that plays Unity's part (scene data, prefabs, the frame loop, input): Unity's scenes
// and prefabs are absent, so this file builds them. Register() registers with EngineHost the four
// scene builders (LoadScene, LoginScene, MainScene, GameScene) and every prefab that
// Resources.Load("Prefabs/...") and the scripts' prefab fields ask for. Each builder makes the
// objects at the paths the code finds, with the components the code gets from them; Wiring then
// fills every script's public fields (the inspector's part) from the tables below.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	static readonly Dictionary<string, Action<GameObject>> prefabBuilders = new Dictionary<string, Action<GameObject>>();

	// ---- popups: Resources.Load("Prefabs/<name>"), the root named like it; "path:Comp" puts the
	// script under the root (the code Finds "<name>/Camera/UI/...") ----
	static readonly string[][] Popups = {
		new[] { "UITask", "UITask" },
		new[] { "UILoginAward", "UILoginAward", "Camera:Camera", "Camera/UI/List:UIGrid" },
		new[] { "UILoading", "LoadingManager" },
		new[] { "UIHelp", "MainHelp" },
		new[] { "UIInfo", "Camera:Camera", "Camera/UI/MainInfo:MainInfo" },
		new[] { "UISet", "MainSet" },
		new[] { "UIStore", "MainStore" },
		new[] { "UITop", "MainTop" },
		new[] { "UITipsTwoButs", "TipsTwoButs" },
		new[] { "UIBiaoQing", "UIBiaoQing" },
		new[] { "UIMyChengJiu", "UIChengJiu" },
		new[] { "UIDelFriend", "UIDelFriend" },
		new[] { "UIFamily", "UIFamily", "Camera:Camera", "Camera/UI/Family:Family" },
		new[] { "UIFamilyCangKu", "UIFamilyCangKu" },
		new[] { "UIFamilyManager", "UIFamilyManager" },
		new[] { "UIFamilyZhan", "UIFamilyZhan" },
		new[] { "UIGoStore", "UIGoStore" },
		new[] { "UIHongBao", "UIHongBao" },
		new[] { "UIHongBaoMore", "UIHongBaoMore" },
		new[] { "UIHongBaoSet", "UIHongBaoSet" },
		new[] { "UIHuoDong", "UIHuoDong" },
		new[] { "UIJiangBeiJiLu", "UIJiangBeiJiLu" },
		new[] { "UISeeOther", "UISeeOther" },
		new[] { "UISetCreate", "UISetCreate" },
		new[] { "UIShowYinDao", "UIShowYinDao" },
		new[] { "UISiLiaoOnline", "UISiLiaoOnline" },
		new[] { "UISongDan", "UISongDan" },
		new[] { "UISongGold", "UISongGold" },
		new[] { "UISongZan", "UISongZan" },
		new[] { "UITiChu", "UITiChu" },
		new[] { "UIWorldChat", "UIWorldChat" },
		new[] { "UIXiaoHua", "UIXiaoHua" },
		// the own screens
		new[] { "UISecondBG", "UISecondBG" },
		new[] { "AddDouObj", "AddDouObj" },
		new[] { "UIPiFu", "UIPiFu" },
		new[] { "UIRoleJiLu", "UIRoleJiLu" },
		new[] { "UIQianShou", "UIQianShou" },
		new[] { "UIQianDao", "UIQianDao" },
		new[] { "UIQiangQuit", "UIQiangQuit" },
		new[] { "UIMoreGame", "UIMoreGame" },
		new[] { "UIIosPay", "UIIosPay" },
	};

	// ---- row prefabs given to prefab fields: name, then the components of its root (default: the
	// class named like it) ----
	static readonly string[][] Rows = {
		new[] { "HeadObj" }, new[] { "FamilyObj" }, new[] { "FamilyQuitTips" }, new[] { "FamilyChatObj" },
		new[] { "FamilyDongTaiObj" }, new[] { "FamilyAddObj" }, new[] { "TopObj" }, new[] { "WorldMessageObj" },
		new[] { "StoreObj" }, new[] { "JinDuObj", "UISprite", "JinDuObj" }, new[] { "QianShouStarObj" },
		new[] { "BiaoQingObj" }, new[] { "XunZhangObj" }, new[] { "DelFriendObj" }, new[] { "FamilyZhanObj" },
		new[] { "MainFriendObj" }, new[] { "GameChatObj" }, new[] { "GameChatJiLuObj" },
		new[] { "GameBiaoQingObj", "UISprite", "GameBiaoQingObj" }, new[] { "HongBaoGetObj" },
		new[] { "ChangeRoleObj" }, new[] { "InfoHeadObj" }, new[] { "TopJiangBeiObj" }, new[] { "LoginAwradObj" },
		new[] { "RoleResultObj" }, new[] { "MessageObj" }, new[] { "SiLiaoOnlineObj" }, new[] { "TaskObj" },
		new[] { "XiaoHuaObj" }, new[] { "FriendObj" }, new[] { "TitleObj", "TitleObj", "BoxCollider" },
		new[] { "PiFuObj" }, new[] { "RoleJiLuObj" }, new[] { "RoleDaDangObj" }, new[] { "TopQianShouObj" },
		new[] { "QianDaoObj" }, new[] { "MoreGameObj" }, new[] { "UIXuanQu" },
		// a card: its face sprite, a collider of the card's size (drags hit it through
		// Camera.main and Physics.Raycast) and Poker; obj_top is the small copy drawn on it
		new[] { "Poker", "UISprite", "BoxCollider", "Poker" },
		new[] { "PokerTop", "UISprite" },
	};

	// ---- prefab fields: class.field -> the prefab it holds (read from each Instantiate site and
	// the GetComponent<T>() after it) ----
	static readonly string[] PrefabFields = {
		"ChangeRoleObj.prefab_head=HeadObj", "DelFriendObj.prefab_head=HeadObj", "FamilyObj.prefab_head=HeadObj",
		"FriendObj.prefab_head=HeadObj", "MainFriendObj.head_prefab=HeadObj", "PlayObj.head_prefab=HeadObj",
		"RoleDaDangObj.obj_headPrefab=HeadObj", "TopJiangBeiObj.obj_headPrefab=HeadObj", "TopObj.obj_headPrefab=HeadObj",
		"TopQianShouObj.prefab_head=HeadObj", "UIHongBao.prefab_head=HeadObj", "UISeeOther.prefab_head=HeadObj",
		"UISongDan.prefab_head=HeadObj", "UISongGold.prefab_head=HeadObj", "UISongZan.prefab_head=HeadObj",
		"Family.FamilyObjPrefab=FamilyObj", "FamilyOurButs.quitTipsPrefab=FamilyQuitTips",
		"FamilyPanel2.FamilyChatObjPrefab=FamilyChatObj", "FamilyPanel3.FamilyDongTaiObjPrefab=FamilyDongTaiObj",
		"FamilyPanel4.FamilyAddObjPrefab=FamilyAddObj", "FamilyTopPanel.top_prefab=TopObj", "MainTop.TopObjPrefab=TopObj",
		"LowWorldChat.MessageObjPrefab=WorldMessageObj", "UIWorldChat.messageObjPrefab=WorldMessageObj",
		"MainStore.StoreObjPrefab=StoreObj", "PlayObj.pokerPrefab=Poker", "UIRoom.pokerPrefab=Poker", "Poker.obj_top=PokerTop",
		"TaskObj.prefab_jindu=JinDuObj", "TopQianShouObj.prefab_star=QianShouStarObj", "UIBiaoQing.biaoQingPrefab=BiaoQingObj",
		"UIChengJiu.prefab_cj=XunZhangObj", "UISeeOther.prefab_xz=XunZhangObj", "UIDelFriend.delObjPrefab=DelFriendObj",
		"UIFamilyZhan.fobj_prefab=FamilyZhanObj", "UIFriend.FriendObjPrefab=MainFriendObj", "UIYaoQing.FriendObjPrefab=FriendObj",
		"UIGameChat.GameChatObjPrefab=GameChatObj", "UIGameChat.GameChatJiLuObjPrefab=GameChatJiLuObj",
		"UIGameChat.biaoQingPrefab=GameBiaoQingObj", "UIHongBaoMore.prefab_get=HongBaoGetObj",
		"UIInfoChangeRole.changeRole_prefab=ChangeRoleObj", "UIInfoHead.HeadObjPrefab=InfoHeadObj",
		"UIJiangBeiJiLu.prefab_BeiJu=TopJiangBeiObj", "UILoginAward.LoginAwardObjPrefab=LoginAwradObj",
		"UIResult.obj_playResultPrefab=RoleResultObj", "UISiLiao.messageObjPrefab=MessageObj",
		"UISiLiaoOnline.onlineObjPrefab=SiLiaoOnlineObj", "UITask.TaskObjPrefab=TaskObj", "UIXiaoHua.xiaohua_prefab=XiaoHuaObj",
		// the own screens
		"UISecondBG.prefab_title=TitleObj", "UIPiFu.prefab_pifu=PiFuObj", "UIRoleJiLu.prefab_rolejilu=RoleJiLuObj",
		"UIQianShou.prefab_topqianshou=TopQianShouObj", "UIQianDao.prefab_qiandao=QianDaoObj",
		"UIMoreGame.prefab_moregame=MoreGameObj", "XuanQuManager.prefab_xuanqu=UIXuanQu",
	};

	// ---- GameObject/Transform fields whose object carries scripts (the code GetComponent<T>()s them) ----
	static readonly string[] FieldComponents = {
		"Family.panel1=FamilyPanel2", "Family.panel2=FamilyPanel3", "Family.panel3=FamilyPanel4",
		"Family.panelTop=FamilyTopPanel", "Family.buts_our=FamilyOurButs", "Family.familyMsgTips=FamilyMsgTips",
		"MainInfo.infoHead=UIInfoHead", "MainInfo.infoPhone=UIInfoPhone", "MainInfo.infoSex=UIInfoSex",
		"MainInfo.infoName=UIInfoName", "MainInfo.infoChangeRole=UIInfoChangeRole", "MainInfo.infoUpdatePhone=UIInfoUpdate",
		"MainMenu.obj_siren=MainSiRen", "MainMenu.obj_friendUI=UIFriend", "MainMenu.obj_meinv=MeiNvObj",
		"MainScene.particleSys=UIParticleSys", "MainStore.goodInfo=GoodInfoObj", "PlayObj.clock=Clock",
		"RoleResultObj.tranHead=HeadObj", "UIResult.myHeadTran=HeadObj", "UIFamily.obj_find=UIFindFamily",
		"UIRoom.chat=UIGameChat", "UIRoom.result=UIResult", "UIRoom.ZhanTips=GameZhanTips",
		"UIRoom.obj_paiDui=UIGameWait", "UIWorldChat.obj_pannel4=UISiLiao",
		"HeadObj.spx_head=UISprite+UIButton+UIButtonMessage+BoxCollider",
		"UIRoom.obj_pifu=UISprite", "MainInfo.lab_phone=UILabel+UIButton+BoxCollider",
		"UIInfoSex.spx_but=UISprite+UIButton+BoxCollider",
	};

	// ---- fields that point at another object of the same tree (path from the root) ----
	static readonly string[] Links = {
		"MainScene.mainMenu=Camera/UI/MainMenu", "MainMenu.xuanQuGrid=Camera/UI/MainMenu/obj_mainRooms/xuanQuGrid",
		"XuanQuManager.tran_changs=Camera/UI/MainMenu/obj_mainRooms/xuanQuGrid",
		"UIRoom.myRole=Camera/UI/tran_role0", "UIRoom.pokerList=Camera/UI/pokerList",
		"UIRoomRayEvent.listMyTran=Camera/UI/pokerList", "GameTypeManager.yaoqingObj=Camera/UI/MyRoomObjs/UIYaoQing",
		"MainInfo.UIInfo=", "UILoginAward.listTran=Camera/UI/List", "UIFamily.obj_family=Camera/UI/Family",
		"UIRoom.dou=Camera/UI/Bottom/Dou",
	};

	// ---- children the code Finds by name under a field's object (or under the script's own object) ----
	static readonly string[] Children = {
		"Family.but0=but|but1", "Family.but1=but|but1", "Family.but2=but|but1", "Family.but3=but|but1", "Family.but4=but|but1",
		"UIFamilySee.but0=but|but1", "UIFamilySee.but1=but|but1", "UIFindFamily.but0=but|but1", "UIFindFamily.but1=but|but1",
		"FamilyObj.butsTran=type0|type1|type2", "DelFriendObj=but_del|but_beizhu", "WorldMessageObj=bg",
		"UIInfoHead=RoleheadObj/head:UISprite", "UIInfoName=Lab_tell:UILabel", "UIInfoSex=Lab_tell:UILabel",
		"UIRoom.obj_pifu=bg:UISprite", "MainSet.obj_quit=quitTips", "MainInfo.spx_vip=lab_vipLenTime:UILabel",
		"TopObj.no=lab_NO:UILabel|spx_NO:UISprite", "TopQianShouObj.no=lab_NO:UILabel|spx_NO:UISprite",
		"UIResult.myResultTran=Spx_double:UISprite|Spx_quanGuan:UISprite",
		"UIResult.obj_mywin=lab_jifen:UILabel", "UIResult.obj_myfalse=lab_jifen:UILabel|lab_lenpai:UILabel",
		"UISeeOther.lab_jifen=Label:UILabel", "SiLiaoObj.num=Label:UILabel", "UISetCreate.spx_huaneleChoise_1=Label:UILabel",
		"UISetCreate.spx_huaneleChoise_2=Label:UILabel", "UISetCreate.spx_huaneleChoise_3=Label:UILabel",
		"UISetCreate.spx_huaneleChoise_4=Label:UILabel", "UISetCreate.spx_fangkaChoise_1=Label:UILabel",
		"UISetCreate.spx_fangkaChoise_2=Label:UILabel", "RoleInfoObj=RoleInfo/xiugaiinfo",
		// the grab / double buttons: child i-1 is shown for type i; type 3 holds its own but_jiabei
		"UIRoom.tran_qiangJiaButs=type1:UISprite+UIButton+BoxCollider|type2:UISprite+UIButton+BoxCollider|type3:UISprite+UIButton+BoxCollider|type3/but_jiabei:UISprite+UIButton+BoxCollider",
	};

	// ---- objects that start hidden (the code shows them when needed) ----
	static readonly string[] Hidden = {
		"UILoading.obj_update", "MainMenu.obj_siren", "MainMenu.obj_xiaoHuaTips", "MainMenu.obj_huoDongTips",
		"MainMenu.obj_xuanQuTips", "MainMenu.obj_moreGameTips", "SiLiaoObj.obj_tips",
		"LowWorldChat.noSee", "FamilyIconNum.obj_num", "GoldObj.lab_addGold",
		"UIResult.result", "UIRoom.ZhanTips", "GameZhanTips.lab_tips0", "GameZhanTips.lab_tips1",
		"GameZhanTips.lab_tips2", "UIRoom.obj_paiDui", "UIRoom.but_ready", "UIRoom.but_change", "UIRoom.but_canceauto",
		"UIRoom.but_chupai", "UIRoom.but_tishi", "UIRoom.but_kerens", "UIRoom.obj_pifu", "UIRoom.menuList",
		"UIRoom.tran_qiangJiaButs", "UIRoom.chat", "UIRoom.lab_tips", "UIGameJiPaiQi.body",
		"PlayObj.clock", "PlayObj.chat", "PlayObj.obj_hongbao", "PlayObj.obj_IMWin", "PlayObj.spx_tellTop",
		"PlayObj.spx_machine", "PlayObj.spx_biaoqing", "PlayObj.lab_message", "UIRoomEvent.noSee",
		"UIRoomEvent.obj_quitTips", "GameSiRenOobj.obj_sirenObj", "GameSiRenOobj.obj_fangZhu", "GameSiRenOobj.obj_fangKa", "GameTypeManager.but_fangZhus",
		"GameTypeManager.but_kerens", "GameTypeManager.but_self",
		"MainInfo.infoHead", "MainInfo.infoPhone", "MainInfo.infoSex", "MainInfo.infoName",
		"MainInfo.infoChangeRole", "MainInfo.infoUpdatePhone", "MainStore.goodInfo", "MainSet.obj_quit",
		"Family.panel1", "Family.panel2", "Family.panel3", "Family.panelTop", "Family.menuSee",
		"UIWorldChat.obj_pannel2", "UIWorldChat.obj_pannel3", "UIWorldChat.obj_pannel4",
		"UIGameChat.obj_page1", "UIGameChat.obj_page2", "UIGameChat.obj_page3",
	};

	// Script fields that the code sets itself right after Instantiate.
	static readonly string[] SetByCode = { "InfoHeadObj.infoHead" };

	// The onSubmit target of an input field when it is not the screen's OnSubmit or submit.
	public static readonly Dictionary<string, string> SubmitMethods = new Dictionary<string, string> {
		{ "UIFindFamily.input_c", "submitc" }, { "MainInfo.input_yaoqing", "submityaoqing" },
	};

	// The handler a slider's prefab names for a change of its value.
	public static readonly Dictionary<string, string> SliderHandlers = new Dictionary<string, string> {
		{ "MainSet.slider", "setSoundSliderValue" },
	};

	// What NGUI's UICamera would call on a pressed object (the prefab's event trigger), by the
	// script the object carries.
	public static readonly Dictionary<string, string> PressHandlers = new Dictionary<string, string> {
		{ "Poker", "PressOnPoker" },
	};

	public static void Register(string host, int port, string plamUrl)
	{
		prefabs.Clear();
		prefabBuilders.Clear();
		Wiring.Clear();
		Wiring.PrefabLookup = Prefab;
		foreach (string e in PrefabFields) { string[] kv = e.Split('='); Wiring.PrefabOf[kv[0]] = kv[1]; }
		foreach (string e in FieldComponents) { string[] kv = e.Split('='); Wiring.ComponentsOf[kv[0]] = kv[1].Split('+'); }
		foreach (string e in Links) { string[] kv = e.Split('='); Wiring.LinkOf[kv[0]] = kv[1]; }
		foreach (string e in Children) { string[] kv = e.Split('='); Wiring.ChildrenOf[kv[0]] = kv[1].Split('|'); }
		foreach (string e in Hidden) Wiring.StartsInactive.Add(e);
		foreach (string e in SetByCode) Wiring.NoCreate.Add(e);
		Setups();
		Wiring.CheckKeys();

		Game.ServerPort = port;
		Game.plamUrl = plamUrl;

		EngineHost.RegisterScene("LoadScene", () => BuildLoadScene(host, port));
		EngineHost.RegisterScene("LoginScene", BuildLoginScene);
		EngineHost.RegisterScene("MainScene", BuildMainScene);
		EngineHost.RegisterScene("GameScene", BuildGameScene);

		foreach (string[] row in Rows)
		{
			string[] r = row;
			prefabBuilders[r[0]] = p => { if (r.Length == 1) Wiring.Add(p, r[0]); else for (int i = 1; i < r.Length; i++) Wiring.Add(p, r[i]); };
		}
		foreach (string[] pop in Popups)
		{
			string[] r = pop;
			prefabBuilders[r[0]] = p => {
				for (int i = 1; i < r.Length; i++)
				{
					int colon = r[i].IndexOf(':');
					if (colon < 0) Wiring.Add(p, r[i]);
					else Wiring.Child(p, r[i].Substring(0, colon), r[i].Substring(colon + 1).Split('+'));
				}
			};
		}
		// a card is 90 x 120 (126 x 168 at the hand's scale 1.4)
		Action<GameObject> poker = prefabBuilders["Poker"];
		prefabBuilders["Poker"] = p => { poker(p); p.GetComponent<BoxCollider>().size = new Vector3(90, 120, 0); p.GetComponent<UISprite>().width = 90; p.GetComponent<UISprite>().height = 120; };

		foreach (string[] pop in Popups)
		{
			GameObject p = Prefab(pop[0]);
			if (p != null) EngineHost.RegisterResource("Prefabs/" + pop[0], p);
		}
		foreach (string[] row in Rows) Prefab(row[0]);
	}

	// The prefab asset of that name, built and wired on first use.
	public static GameObject Prefab(string name)
	{
		GameObject p;
		if (prefabs.TryGetValue(name, out p)) return p;
		Action<GameObject> build;
		if (!prefabBuilders.TryGetValue(name, out build)) return null;
		p = EngineHost.CreatePrefab(name);
		prefabs[name] = p;   // before wiring, so a prefab may hold itself
		build(p);
		Wiring.Wire(p);
		return p;
	}

	// Positions, seat numbers and the other inspector values of objects made for fields.
	static void Setups()
	{
		Wiring.Setup["UIRoom.tran_role1"] = g => Seat(g, 1, -560, 120);
		Wiring.Setup["UIRoom.tran_role3"] = g => Seat(g, 2, 560, 120);
		Wiring.ComponentsOf["UIRoom.tran_role1"] = new[] { "PlayObj" };
		Wiring.ComponentsOf["UIRoom.tran_role3"] = new[] { "PlayObj" };
		// the create options' toggles start off (UISetCreate flips "duoxuanoff"/"duoxuanon")
		Wiring.Setup["UISetCreate.spx_qiangGuan"] = g => g.GetComponent<UISprite>().spriteName = "duoxuanoff";
		Wiring.Setup["UISetCreate.spx_jiaBei"] = g => g.GetComponent<UISprite>().spriteName = "duoxuanoff";
		// the grab / double buttons' art (type1 grab, type2 double, type3 grab with its but_jiabei)
		Wiring.Setup["UIRoom.tran_qiangJiaButs"] = g => {
			string[] art = { "but_qiangguan", "but_jiabei", "but_qiangguan", "but_jiabei" };
			string[] at = { "type1", "type2", "type3", "type3/but_jiabei" };
			for (int i = 0; i < at.Length; i++) g.transform.Find(at[i]).GetComponent<UISprite>().spriteName = art[i];
		};
	}

	static void Seat(GameObject g, int site, float x, float y)
	{
		g.transform.localPosition = new Vector3(x, y, 0);
		Wiring.Set(g, "PlayObj", "site", site);
	}

	static GameObject Root(string name)
	{
		GameObject root = new GameObject(name);
		Wiring.Child(root, "Camera", "Camera");
		Wiring.Child(root, "Camera/UI");
		return root;
	}

	// ---- the scenes ----

	// The first scene: the start object (kept across scenes) and the loading screen.
	static void BuildLoadScene(string host, int port)
	{
		GameObject dd = new GameObject("DontDestroy");
		foreach (string c in new[] { "DontDestroy", "Game", "HandleMessage", "AudioSource", "AudioListener", "TipsSoundManager" })
			Wiring.Add(dd, c);
		Game game = dd.GetComponent<Game>();
		game.host = host;
		game.port = port;
		Game.ServerPort = port;
		GameObject tips = Wiring.Child(dd, "Tips", "Tips");
		tips.SetActive(false);
		dd.GetComponent<DontDestroy>().tips = tips.GetComponent<Tips>();
		Wiring.Wire(dd);

		GameObject root = Root("LoadScene");
		Wiring.Child(root, "Camera/UI", "UILoading");
		Wiring.Wire(root);
	}

	static void BuildLoginScene()
	{
		GameObject root = Root("LoginScene");
		Wiring.Child(root, "Camera/UI", "LoadLogin");
		Wiring.Wire(root);
	}

	static void BuildMainScene()
	{
		GameObject root = Root("MainScene");
		Wiring.Add(root, "LoginLogicObj");
		GameObject ui = Wiring.Child(root, "Camera/UI", "MainScene");
		Wiring.Child(ui, "MainMenu", "MainMenu", "XuanQuManager");
		Wiring.Child(ui, "MainMenu/obj_mainRooms/xuanQuGrid", "UIGrid");
		ui.transform.Find("MainMenu/obj_mainRooms").gameObject.SetActive(false);
		Wiring.Child(ui, "Container/Top/TopRoleInfo", "RoleInfoObj");
		GameObject dou = Wiring.Child(ui, "Container/Top/TopRoleInfo/RoleInfoTop/Dou", "GoldObj");
		Wiring.Set(dou, "GoldObj", "type", 1);
		GameObject gold = Wiring.Child(ui, "Container/Top/TopRoleInfo/RoleInfoTop/Gold", "GoldObj");
		Wiring.Set(gold, "GoldObj", "type", 0);
		Wiring.Child(ui, "Container/Top/JinDuObj", "JinDuObj");
		Wiring.Child(ui, "Bottom/LowWorldChat", "LowWorldChat");
		Wiring.Child(ui, "Bottom/SiLiaoObj", "SiLiaoObj");
		Wiring.Child(ui, "Bottom/FamilyIconNum", "FamilyIconNum");
		Wiring.Child(ui, "Bottom/HuShengFuObj", "HuShengFuObj");
		Wiring.Wire(root);
	}

	static void BuildGameScene()
	{
		GameObject root = Root("GameScene");
		GameObject ui = Wiring.Child(root, "Camera/UI", "UIRoom", "GameTypeManager", "UIRoomEvent", "UIRoomRayEvent", "SoundManager");
		// the hand: Poker.PressOnPoker reaches UIRoomRayEvent at transform.parent.parent; in front
		// of the other colliders (smaller z)
		GameObject hand = Wiring.Child(ui, "pokerList");
		hand.transform.localPosition = new Vector3(0, -250, -10);
		GameObject me = Wiring.Child(ui, "tran_role0", "PlayObj");
		Seat(me, 0, -560, -110);
		GameObject yaoqing = Wiring.Child(ui, "MyRoomObjs/UIYaoQing", "UIYaoQing");
		yaoqing.SetActive(false);
		// the stake panel: no code opens it (its ClickOnClose hides it), so the table shows it
		Wiring.Child(ui, "RoomQiYueGoldSet", "RoomQiYueGoldSet");
		// the beans (UIRoom.dou) where MainScene.ShowAddDou finds them
		GameObject dou = Wiring.Child(ui, "Bottom/Dou", "GoldObj");
		Wiring.Set(dou, "GoldObj", "type", 1);
		// the private-chat entry whose pop-up HandleMessage.SetSiLiaoTips (10_50) finds under GameScene
		Wiring.Child(ui, "Bottom/SiLiaoObj", "SiLiaoObj");
		Wiring.Wire(root);
	}
}
