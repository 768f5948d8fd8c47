/*
 * Declares protobuf-net message contracts for the game.GUser namespace. They are data-only classes
 * whose properties map to numbered wire fields and carry no behaviour beyond get and set. Strings
 * are length-delimited. int and long members are TwosComplement varints, and object or list
 * members hold other contract types. Optional members equal to their default are omitted when
 * written, so an empty string, 0 or null reads back as the initializer value. Each class keeps an
 * extension object that holds field numbers it does not declare and writes them back when
 * re-serialised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Three optional fields: a varint state at tag 1 and two strings at tags 2 and 3. If all are
	/// at their defaults, the message is empty on the wire.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_0_")]
	public class Msg_10_0_ : IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor before assigning
		/// decoded fields.
		/// </summary>
		public Msg_10_0_() {}
		
		private int _state = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// An empty string equals the DefaultValue and is skipped when writing; the reader then
		/// keeps its own "" initializer, so absence and empty read the same.
		/// </summary>
		private string _tell = "";
		[ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		private string _url = "";
		[ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// All five members are optional. A peer that omits any of them leaves that property at "" or 0,
  /// and the class itself requires none of them.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_1")]
	public class Msg_10_1 : IExtensible
	{
		public Msg_10_1() {}
		
		private string _mail = "";
		[ProtoMember(1, IsRequired = false, Name=@"mail", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string mail
		{
			get { return _mail; }
			set { _mail = value; }
		}
		/// <summary>
		/// Encoded like the other string fields, as a UTF-8 length-prefixed value at tag 2, and
		/// omitted when empty.
		/// </summary>
		private string _pw = "";
		[ProtoMember(2, IsRequired = false, Name=@"pw", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string pw
		{
			get { return _pw; }
			set { _pw = value; }
		}
		private int _sex = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private string _name = "";
		[ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _plamId = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"plamId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int plamId
		{
			get { return _plamId; }
			set { _plamId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// Mixes 64-bit and 32-bit varints. Tag numbers 1 to 8 are contiguous, and each field is optional
  /// and omitted at 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_2")]
	public class Msg_10_2 : IExtensible
	{
		public Msg_10_2() {}
		
		/// <summary>
		/// A long with TwosComplement is a plain varint: a value of 5 takes one byte, 300 takes
		/// two, large positives take up to ten, and any negative value takes ten.
		/// </summary>
		private long _phone = default(long);
		[ProtoMember(1, IsRequired = false, Name=@"phone", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long phone
		{
			get { return _phone; }
			set { _phone = value; }
		}
		private long _uid = default(long);
		[ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private int _rand = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"rand", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rand
		{
			get { return _rand; }
			set { _rand = value; }
		}
		/// <summary>
		/// Only a non-zero version is written; a reader cannot tell an explicit 0 from a missing
		/// field.
		/// </summary>
		private int _version = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private int _plamId = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"plamId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int plamId
		{
			get { return _plamId; }
			set { _plamId = value; }
		}
		/// <summary>
		/// Stored as an int rather than a bool, so any value is accepted; only non-zero values
		/// reach the wire.
		/// </summary>
		private int _isReconn = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"isReconn", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int isReconn
		{
			get { return _isReconn; }
			set { _isReconn = value; }
		}
		private int _bYinShen = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"bYinShen", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bYinShen
		{
			get { return _bYinShen; }
			set { _bYinShen = value; }
		}
		private int _serverId = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"serverId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// The largest message here, combining a nested role object, a repeated friends list and many
  /// optional scalars. Members can arrive in any subset, so a reader should treat each missing one
  /// as its default.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_2_")]
	public class Msg_10_2_ : IExtensible
	{
		public Msg_10_2_() {}
		
		private MRoleObj _role = null;
		[ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MRoleObj role
		{
			get { return _role; }
			set { _role = value; }
		}
		/// <summary>
		/// The list is get-only and initialised, so decoding adds items into the existing list.
		/// Reusing an instance for a second decode appends to the earlier friends instead of
		/// replacing them.
		/// </summary>
		private readonly List<MFriendObj> _friends = new List<MFriendObj>();
		[ProtoMember(2, Name=@"friends", DataFormat = DataFormat.Default)]
		public List<MFriendObj> friends
		{
			get { return _friends; }
		}
		
		/// <summary>
		/// Numbering jumps from 2 to 4. A field 3 arriving on the wire matches no member and is
		/// kept in the extension object instead of a property.
		/// </summary>
		private int _noSeeChatNum = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"noSeeChatNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int noSeeChatNum
		{
			get { return _noSeeChatNum; }
			set { _noSeeChatNum = value; }
		}
		/// <summary>
		/// A null serverObj is not written, and a reader receiving no field 5 keeps null, so
		/// consumers need to handle null here.
		/// </summary>
		private MServerObj _serverObj = null;
		[ProtoMember(5, IsRequired = false, Name=@"serverObj", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MServerObj serverObj
		{
			get { return _serverObj; }
			set { _serverObj = value; }
		}
		private int _openIosVip = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"openIosVip", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int openIosVip
		{
			get { return _openIosVip; }
			set { _openIosVip = value; }
		}
		/// <summary>
		/// particleColor is a long sent as a TwosComplement varint, so a negative value always
		/// costs ten bytes.
		/// </summary>
		private long _particleColor = default(long);
		[ProtoMember(7, IsRequired = false, Name=@"particleColor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long particleColor
		{
			get { return _particleColor; }
			set { _particleColor = value; }
		}
		private int _reconnId = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"reconnId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reconnId
		{
			get { return _reconnId; }
			set { _reconnId = value; }
		}
		private int _curVersion = default(int);
		[ProtoMember(9, IsRequired = false, Name=@"curVersion", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curVersion
		{
			get { return _curVersion; }
			set { _curVersion = value; }
		}
		/// <summary>
		/// Uses the same empty-string default rule as the other strings: "" is not sent and reads
		/// back as "".
		/// </summary>
		private string _shareUrl = "";
		[ProtoMember(10, IsRequired = false, Name=@"shareUrl", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string shareUrl
		{
			get { return _shareUrl; }
			set { _shareUrl = value; }
		}
		/// <summary>
		/// expJinDu and expNeed are independent optional ints, and the class does not check any
		/// relation between them.
		/// </summary>
		private int _expJinDu = default(int);
		[ProtoMember(11, IsRequired = false, Name=@"expJinDu", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int expJinDu
		{
			get { return _expJinDu; }
			set { _expJinDu = value; }
		}
		private int _expNeed = default(int);
		[ProtoMember(12, IsRequired = false, Name=@"expNeed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int expNeed
		{
			get { return _expNeed; }
			set { _expNeed = value; }
		}
		private int _roleLevel = default(int);
		[ProtoMember(13, IsRequired = false, Name=@"roleLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		private int _huodongNum = default(int);
		[ProtoMember(14, IsRequired = false, Name=@"huodongNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int huodongNum
		{
			get { return _huodongNum; }
			set { _huodongNum = value; }
		}
		private int _bXiaoHuaTips = default(int);
		[ProtoMember(15, IsRequired = false, Name=@"bXiaoHuaTips", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bXiaoHuaTips
		{
			get { return _bXiaoHuaTips; }
			set { _bXiaoHuaTips = value; }
		}
		private int _bFamilyZhanIng = default(int);
		[ProtoMember(16, IsRequired = false, Name=@"bFamilyZhanIng", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bFamilyZhanIng
		{
			get { return _bFamilyZhanIng; }
			set { _bFamilyZhanIng = value; }
		}
		/// <summary>
		/// Holds unknown fields decoded for this message, so tags without a member (such as 3
		/// above) are preserved through a read and write.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Called by protobuf-net through the interface. The helper creates the extension object
		/// only when createIfMissing is true and stores it via the ref field.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  [Serializable, ProtoContract(Name=@"Msg_10_3_")]
	public class Msg_10_3_ : IExtensible
	{
		public Msg_10_3_() {}
		
		private string _tell = "";
		[ProtoMember(1, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// A single int at tag 1, the same wire shape as Msg_50_19, so its bytes cannot be told apart
  /// from that class without context.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_4")]
	public class Msg_10_4 : IExtensible
	{
		public Msg_10_4() {}
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  [Serializable, ProtoContract(Name=@"Msg_10_4_")]
	public class Msg_10_4_ : IExtensible
	{
		public Msg_10_4_() {}
		
		/// <summary>
		/// date is carried as an arbitrary string; this class performs no parsing or format check
		/// on it.
		/// </summary>
		private string _date = "";
		[ProtoMember(1, IsRequired = false, Name=@"date", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string date
		{
			get { return _date; }
			set { _date = value; }
		}
		private int _curday = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"curday", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curday
		{
			get { return _curday; }
			set { _curday = value; }
		}
		private int _allhas = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"allhas", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int allhas
		{
			get { return _allhas; }
			set { _allhas = value; }
		}
		private int _shuangSet = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"shuangSet", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int shuangSet
		{
			get { return _shuangSet; }
			set { _shuangSet = value; }
		}
		private int _showNewGame = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"showNewGame", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int showNewGame
		{
			get { return _showNewGame; }
			set { _showNewGame = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// Two independent repeated fields. The class enforces no relation between the count of curOnline
  /// ints and the count of friends, and either list may be empty.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_6_")]
	public class Msg_10_6_ : IExtensible
	{
		public Msg_10_6_() {}
		
		/// <summary>
		/// Unpacked repeated varints: each int is written with its own tag, and decoding appends to
		/// whatever the list already holds.
		/// </summary>
		private readonly List<int> _curOnline = new List<int>();
		[ProtoMember(1, Name=@"curOnline", DataFormat = DataFormat.TwosComplement)]
		public List<int> curOnline
		{
			get { return _curOnline; }
		}
		
		private readonly List<MFriendObj> _friends = new List<MFriendObj>();
		[ProtoMember(2, Name=@"friends", DataFormat = DataFormat.Default)]
		public List<MFriendObj> friends
		{
			get { return _friends; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// list is a repeated int at tag 1 and has an optional int at tag 2. An empty list with has at 0
  /// encodes to nothing.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_7_")]
	public class Msg_10_7_ : IExtensible
	{
		public Msg_10_7_() {}
		
		private readonly List<int> _list = new List<int>();
		[ProtoMember(1, Name=@"list", DataFormat = DataFormat.TwosComplement)]
		public List<int> list
		{
			get { return _list; }
		}
		
		private int _has = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"has", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int has
		{
			get { return _has; }
			set { _has = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// Two optional ints at tags 1 and 2, each omitted when 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_8_")]
	public class Msg_10_8_ : IExtensible
	{
		public Msg_10_8_() {}
		
		private int _num = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _lTimes = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"lTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lTimes
		{
			get { return _lTimes; }
			set { _lTimes = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// Holds only the repeated friends field. An empty list produces an empty message, which decodes
  /// back to an empty list, never null.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_10_9_")]
	public class Msg_10_9_ : IExtensible
	{
		public Msg_10_9_() {}
		
		private readonly List<MFriendObj> _friends = new List<MFriendObj>();
		[ProtoMember(1, Name=@"friends", DataFormat = DataFormat.Default)]
		public List<MFriendObj> friends
		{
			get { return _friends; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
