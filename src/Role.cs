using System.Collections.Generic;
using game;

/// <summary>
/// Client-side session state (Game.role): every datum cached from the servers plus the locally
/// saved settings. Collections read before any reply fills them start empty.
/// </summary>
public class Role {

	/// <summary>Own player record, from the login reply 10_2.</summary>
	public MRoleObj roleObj;
	public MRoleFriendObj roleFriendData;
	/// <summary>Locally persisted credentials and settings (PlayerPrefs).</summary>
	public SaveObj saveObj = new SaveObj();
	/// <summary>Account id used as the phone of SendLogin.</summary>
	public long userid;
	/// <summary>Token returned by the platform web login.</summary>
	public int loginRand;

	// Servers and lobby.
	public MServerObj serverObj;
	public string shareUrl;
	/// <summary>Room to rejoin after login, 0 = none.</summary>
	public int reconnId;
	/// <summary>Server-side client version; Game.version above it means review mode.</summary>
	public int curSevVersion;
	public int iosVipOpen;
	public int expJindu;
	public int expNeed;
	public int roleLevel;
	/// <summary>Main-scene particle colour packed RRRGGGBBB, 0 = off.</summary>
	public long praticleColor;
	public int xhTipsNum;
	public int hdTipsNum;
	public int gameMoreTipsNum;
	public int quTipsNum;
	public int roomBAutoFind;
	public int roomBShowLaHei;

	// Family.
	public game.GFamily.MFamily family;
	public game.GFamily.MFamilyTopObj familyTop;
	public game.GFamily.MFamilyZhan fZhan;
	public game.GFamily.Msg_30_1_ tuiJianFamily;
	/// <summary>Online members, each uid*10+state.</summary>
	public List<long> fOnlines;
	public int familyChatNoSeeNum;
	public int familyAskNoSeeNum;
	/// <summary>Seconds until the family welfare can be claimed, as received.</summary>
	public int familyFuLiLenTime;
	/// <summary>DateTime.Now.Ticks when familyFuLiLenTime was received.</summary>
	public long reveFuLiLenTime;

	// Friends and chat.
	public List<MFriendObj> friends = new List<MFriendObj>();
	public List<MFriendObj> allFriends;
	public Dictionary<long, MSeeOtherObj> seeOtherMap;
	public List<game.GFriend.Msg_20_7_> worldLiaoList = new List<game.GFriend.Msg_20_7_>();
	public List<game.GFriend.Msg_20_7_> familyLiaoList = new List<game.GFriend.Msg_20_7_>();
	public game.GFriend.Msg_20_8_ chatData;
	/// <summary>Private messages received before chatData exists.</summary>
	public List<game.GFriend.Msg_20_7_> tmpMsgList;
	public int labaNoSeeNum;
	public int siLiaoNoSeeNum;

	// Store.
	public List<MGoodObj> goodList;
	public MMiaoShaObj miaosha;
	/// <summary>DateTime.Now.Ticks when miaosha was received.</summary>
	public long reveMiaoShaTime;
	public int androidMyPay;

	// Other screens' data.
	public game.GUser.Msg_10_44_ helpMsg;
	public game.GUser.Msg_10_30_ topData;
	public game.GUser.Msg_10_85_ qianShouData;
	public game.GUser.Msg_10_91_ textureDownData;
	public Dictionary<long, game.GUser.Msg_10_35_> hongbaoMap = new Dictionary<long, game.GUser.Msg_10_35_>();
	public MRoleJiLuObj roleJiLu;
	public List<MPiFuObj> pifuList;
	public List<game.Task> taskList;
	public string huodongstr;
	public List<MXiaoHuaObj> xiaoHuaList;
	public int xiaoHuaQi;
	public string xiaoHuaTell;
	public List<int> xiaoHuaZhanList;
}
