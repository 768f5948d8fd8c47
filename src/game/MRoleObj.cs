/*
 * Carries the full record for one uid as a single protobuf-net message with sixty numbered fields.
 * These are scalar counters and times, three repeated number fields, and a nested list of MCJObj
 * entries. Each scalar is optional and is skipped on write while it equals its default of 0, false
 * or the empty string; reading an absent field leaves that default in place. The repeated fields
 * are fixed list instances that the reader appends into, so each read should use a fresh object.
 * Tags not declared here are preserved through the extension object.
 */
namespace game
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	/// <summary>
	/// Properties are matched by tag number only, so the order of declarations does not matter.
	/// Tags 1 to 60 are all taken, so a new field needs a number outside that range.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MRoleObj")]
	public class MRoleObj : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Tags 1 to 15 get one-byte keys; uid's key is (1&lt;&lt;3)|0 = 8.
		/// </summary>
		private long _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// A null passed to the setter is stored as is. protobuf-net writes nothing for a null
		/// string, so after a round trip this field reads back as the empty string from its
		/// initializer.
		/// </summary>
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _sex;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		/// <summary>
		/// winNum, falseNum, totalNum and the other counters are independent fields to the
		/// serializer. Nothing in this class keeps any of them in step with the others.
		/// </summary>
		private int _winNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winNum
		{
			get { return _winNum; }
			set { _winNum = value; }
		}
		private int _falseNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"falseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int falseNum
		{
			get { return _falseNum; }
			set { _falseNum = value; }
		}
		private int _online;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int online
		{
			get { return _online; }
			set { _online = value; }
		}
		private int _zhanNum;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"zhanNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int zhanNum
		{
			get { return _zhanNum; }
			set { _zhanNum = value; }
		}
		private int _chouNum;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"chouNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chouNum
		{
			get { return _chouNum; }
			set { _chouNum = value; }
		}
		/// <summary>
		/// Time values are held as raw longs, and no unit or epoch is applied here. Whatever scale
		/// callers use passes through unchanged.
		/// </summary>
		private long _downLineTime;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"downLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long downLineTime
		{
			get { return _downLineTime; }
			set { _downLineTime = value; }
		}
		private long _buildTime;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buildTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long buildTime
		{
			get { return _buildTime; }
			set { _buildTime = value; }
		}
		
		/// <summary>
		/// friends is a repeated long field that is not packed. Each entry is written with its own
		/// key (11&lt;&lt;3)|0 = 88 followed by its varint, so three friends cost three key bytes.
		/// Duplicates and order are kept exactly as added.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _friends = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(11, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> friends
		{
			get { return _friends; }
		}
		
		private int _taoNum;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"taoNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int taoNum
		{
			get { return _taoNum; }
			set { _taoNum = value; }
		}
		private int _totalNum;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"totalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalNum
		{
			get { return _totalNum; }
			set { _totalNum = value; }
		}
		private int _loginRandom;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"loginRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int loginRandom
		{
			get { return _loginRandom; }
			set { _loginRandom = value; }
		}
		private int _huanLeDou;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"huanLeDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int huanLeDou
		{
			get { return _huanLeDou; }
			set { _huanLeDou = value; }
		}
		/// <summary>
		/// From tag 16 on, the key needs two bytes. loginTime's key is (16&lt;&lt;3)|0 = 128, which
		/// is one past the single-byte varint limit of 127.
		/// </summary>
		private long _loginTime;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"loginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long loginTime
		{
			get { return _loginTime; }
			set { _loginTime = value; }
		}
		private int _loginAwardNum;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"loginAwardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int loginAwardNum
		{
			get { return _loginAwardNum; }
			set { _loginAwardNum = value; }
		}
		private int _freeDouTimes;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"freeDouTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int freeDouTimes
		{
			get { return _freeDouTimes; }
			set { _freeDouTimes = value; }
		}
		
		/// <summary>
		/// task is another unpacked repeated int. Its key is (19&lt;&lt;3)|0 = 152, which takes two
		/// bytes, so each entry costs at least three bytes even for a small value like 7.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _task = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(19, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> task
		{
			get { return _task; }
		}
		
		private int _head;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int head
		{
			get { return _head; }
			set { _head = value; }
		}
		private int _dayLianSheng;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"dayLianSheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dayLianSheng
		{
			get { return _dayLianSheng; }
			set { _dayLianSheng = value; }
		}
		private int _buQianKaNum;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"buQianKaNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buQianKaNum
		{
			get { return _buQianKaNum; }
			set { _buQianKaNum = value; }
		}
		private int _finishTaskNum;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"finishTaskNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int finishTaskNum
		{
			get { return _finishTaskNum; }
			set { _finishTaskNum = value; }
		}
		private int _setWorldChat;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"setWorldChat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int setWorldChat
		{
			get { return _setWorldChat; }
			set { _setWorldChat = value; }
		}
		/// <summary>
		/// An int caps at 2,147,483,647, and the setter does no range check. If a caller's
		/// unchecked arithmetic overflows, the value wraps to a negative number, which then costs
		/// ten bytes on the wire.
		/// </summary>
		private int _gold;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _vipLenTime;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"vipLenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLenTime
		{
			get { return _vipLenTime; }
			set { _vipLenTime = value; }
		}
		private int _vipLev;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"vipLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLev
		{
			get { return _vipLev; }
			set { _vipLev = value; }
		}
		private int _vipExp;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"vipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipExp
		{
			get { return _vipExp; }
			set { _vipExp = value; }
		}
		private int _jiFen;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"jiFen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jiFen
		{
			get { return _jiFen; }
			set { _jiFen = value; }
		}
		private int _chongzhi;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"chongzhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chongzhi
		{
			get { return _chongzhi; }
			set { _chongzhi = value; }
		}
		/// <summary>
		/// Stored as a number, so leading zeros from any text form are lost. It is written as a
		/// varint of up to ten bytes.
		/// </summary>
		private long _phone;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"phone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long phone
		{
			get { return _phone; }
			set { _phone = value; }
		}
		private int _changeNameNum;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"changeNameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changeNameNum
		{
			get { return _changeNameNum; }
			set { _changeNameNum = value; }
		}
		private int _changeSexNum;
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"changeSexNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changeSexNum
		{
			get { return _changeSexNum; }
			set { _changeSexNum = value; }
		}
		/// <summary>
		/// Unlike loginTime and the other long time fields, this one is a 32-bit int. A value taken
		/// from a long field must fit in 2,147,483,647 before it is assigned.
		/// </summary>
		private int _startGameTime;
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"startGameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startGameTime
		{
			get { return _startGameTime; }
			set { _startGameTime = value; }
		}
		private int _familyId;
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
		private int _familyLingTime;
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"familyLingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyLingTime
		{
			get { return _familyLingTime; }
			set { _familyLingTime = value; }
		}
		/// <summary>
		/// This class does no version check of its own. Both taskVersion and version are read and
		/// written like any other int.
		/// </summary>
		private int _taskVersion;
		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"taskVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int taskVersion
		{
			get { return _taskVersion; }
			set { _taskVersion = value; }
		}
		private string _sign = string.Empty;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		private int _age;
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int age
		{
			get { return _age; }
			set { _age = value; }
		}
		private long _songTime;
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"songTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long songTime
		{
			get { return _songTime; }
			set { _songTime = value; }
		}
		private int _version;
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private long _freeDouGetTime;
		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"freeDouGetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long freeDouGetTime
		{
			get { return _freeDouGetTime; }
			set { _freeDouGetTime = value; }
		}
		
		/// <summary>
		/// cjList nests full MCJObj messages under key (43&lt;&lt;3)|2 = 346, which is two bytes.
		/// An MCJObj whose fields all hold their defaults is still written as an entry of length 0,
		/// so the number of entries survives a round trip.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MCJObj> _cjList = new global::System.Collections.Generic.List<MCJObj>();
		[global::ProtoBuf.ProtoMember(43, Name=@"cjList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJObj> cjList
		{
			get { return _cjList; }
		}

		
		/// <summary>
		/// These cj1 to cj3 are plain ints on tags 44 to 46. They are separate from the lists of
		/// the same names in MCJDataObj, and nothing here links them.
		/// </summary>
		private int _cj1;
		[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"cj1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cj1
		{
			get { return _cj1; }
			set { _cj1 = value; }
		}
		private int _cj2;
		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"cj2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cj2
		{
			get { return _cj2; }
			set { _cj2 = value; }
		}
		private int _cj3;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"cj3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cj3
		{
			get { return _cj3; }
			set { _cj3 = value; }
		}
		private int _jipaiNum;
		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"jipaiNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jipaiNum
		{
			get { return _jipaiNum; }
			set { _jipaiNum = value; }
		}
		private int _labaNum;
		[global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"labaNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int labaNum
		{
			get { return _labaNum; }
			set { _labaNum = value; }
		}
		private int _doubleNum;
		[global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"doubleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int doubleNum
		{
			get { return _doubleNum; }
			set { _doubleNum = value; }
		}
		/// <summary>
		/// Stored in the same long form as uid at tag 1, masterUid at 56 and the entries of
		/// friends, so these values can be compared with one another directly.
		/// </summary>
		private long _qianshouUid;
		[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"qianshouUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long qianshouUid
		{
			get { return _qianshouUid; }
			set { _qianshouUid = value; }
		}
		private int _huanlejuan;
		[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"huanlejuan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int huanlejuan
		{
			get { return _huanlejuan; }
			set { _huanlejuan = value; }
		}
		private int _curPiFu;
		[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"curPiFu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPiFu
		{
			get { return _curPiFu; }
			set { _curPiFu = value; }
		}
		
		/// <summary>
		/// pifuList is an unpacked repeated int with key (53&lt;&lt;3)|0 = 424. This class does not
		/// check that curPiFu appears in it, and it keeps duplicates.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _pifuList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(53, Name=@"pifuList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> pifuList
		{
			get { return _pifuList; }
		}
		
		private int _loginDay;
		[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"loginDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int loginDay
		{
			get { return _loginDay; }
			set { _loginDay = value; }
		}
		/// <summary>
		/// Like the other strings here, this one starts empty and is omitted from the output while
		/// it stays empty.
		/// </summary>
		private string _qiaodao = string.Empty;
		[global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"qiaodao", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string qiaodao
		{
			get { return _qiaodao; }
			set { _qiaodao = value; }
		}
		private long _masterUid;
		[global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"masterUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long masterUid
		{
			get { return _masterUid; }
			set { _masterUid = value; }
		}
		private int _hushenTime;
		[global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"hushenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hushenTime
		{
			get { return _hushenTime; }
			set { _hushenTime = value; }
		}
		private int _fangKaNum;
		[global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"fangKaNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fangKaNum
		{
			get { return _fangKaNum; }
			set { _fangKaNum = value; }
		}
		private int _beforQu;
		[global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"beforQu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int beforQu
		{
			get { return _beforQu; }
			set { _beforQu = value; }
		}
		
		/// <summary>
		/// A bool with DataFormat.Default is written as a varint of 0 or 1. Since false is the
		/// default, only true is ever sent, costing a two-byte key ((60&lt;&lt;3)|0 = 480) plus one
		/// value byte.
		/// </summary>
		private bool _bAddress;
		[global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"bAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bAddress
		{
			get { return _bAddress; }
			set { _bAddress = value; }
		}
		/// <summary>
		/// Keeps fields whose tags this class does not declare. A record written with extra tags
		/// survives being read and rewritten here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The helper takes the field by ref so it can create and store the extension object the
		/// first time it is needed. With createIfMissing set to false and nothing stored, it
		/// returns null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
