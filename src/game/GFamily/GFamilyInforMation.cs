/*
 * Declares protobuf-net message contracts for family data: member entries, chat, join and activity
 * entries, two lists of MFamilyZhanObj, a wrapper around MTopObj, and the Msg_30_1, Msg_30_1_,
 * Msg_30_2, Msg_30_2_ and Msg_30_3 messages. Each class keeps private backing fields with initial
 * values and exposes them through properties tagged with a wire field number. Each class also
 * keeps unknown fields in an extension object, so they survive a decode followed by a re-encode.
 * Nesting runs from MFamily to its four entry lists, from MFamilyZhan to MFamilyZhanObj, and from
 * Msg_30_1_ through MFamilyTopObj to MTopObj. Only the field numbers tie these classes to the
 * peer's schema.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using game.GFamily;

namespace game.GFamily
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamilyObj")]
public partial class MFamilyObj : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Backing fields start at their initial values, so a member that is absent from an incoming
  /// message keeps that value after decoding.
  /// </summary>
  private long _uid;
  private string _name = "";
  private int _jifen = default(int);
  private int _zhiwei = default(int);
  private int _head = default(int);
  private int _sex = default(int);
  private int _allJF = default(int);
  private int _jfLevel = default(int);
  /// <summary>
  /// Holds fields whose numbers this class does not declare, so they pass through unchanged when
  /// the object is decoded and encoded again. It stays null until protobuf-net asks for it with
  /// createIfMissing set to true.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

  /// <summary>
  /// Field numbers identify a member on the wire; the Name text and the declaration order do not.
  /// Changing 1 here breaks decoding against the other side. Because of DefaultValue, protobuf-net
  /// omits uid when it is 0, and the receiver then reads 0 from its own initial value, so the value
  /// still round-trips.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long uid
  {
    get { return _uid; }
    set { _uid = value; }
  }
  /// <summary>
  /// DataFormat.Default for a string means a length-prefixed UTF-8 field. A null name is not
  /// written at all, so setting null here arrives as the receiver's initial value rather than as
  /// null.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return _name; }
    set { _name = value; }
  }
  /// <summary>
  /// TwosComplement writes a plain varint. A small non-negative value such as jifen 100 takes one
  /// byte after the key. Any negative value, such as -1, is sign-extended and takes ten bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int jifen
  {
    get { return _jifen; }
    set { _jifen = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zhiwei", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int zhiwei
  {
    get { return _zhiwei; }
    set { _zhiwei = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int head
  {
    get { return _head; }
    set { _head = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int sex
  {
    get { return _sex; }
    set { _sex = value; }
  }
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"allJF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int allJF
  {
    get { return _allJF; }
    set { _allJF = value; }
  }
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"jfLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int jfLevel
  {
    get { return _jfLevel; }
    set { _jfLevel = value; }
  }
  /// <summary>
  /// Explicit interface implementation, so callers reach it only through an IExtensible reference.
  /// It passes extensionObject by ref so that protobuf-net can create the object on first use and
  /// store it back.
  /// </summary>
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamilyZhanObj")]
public partial class MFamilyZhanObj : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// One entry in the lists of MFamilyZhan. familyId and jifen are varints and the two strings are
  /// length-prefixed; each one is left out of the encoding while it equals its default.
  /// </summary>
  private int _familyId = default(int);
  private string _familyName = "";
  private int _jifen = default(int);
  private string _qianming = "";
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int familyId
  {
    get { return _familyId; }
    set { _familyId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string familyName
  {
    get { return _familyName; }
    set { _familyName = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int jifen
  {
    get { return _jifen; }
    set { _jifen = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"qianming", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string qianming
  {
    get { return _qianming; }
    set { _qianming = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamilyZhan")]
public partial class MFamilyZhan : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// The list is created once and the property has no setter, so protobuf-net fills it by adding
  /// items. Decoding into an instance that already holds entries appends to them rather than
  /// replacing them. An empty list writes nothing, and after decoding it is empty, never null.
  /// </summary>
  private readonly global::System.Collections.Generic.List<MFamilyZhanObj> _todays = new global::System.Collections.Generic.List<MFamilyZhanObj>();

  /// <summary>
  /// Repeated field 2 is declared before field 1. protobuf-net writes members in field-number order
  /// and the reader matches them by number, so the source layout of this class does not affect the
  /// wire.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, Name=@"todays", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<MFamilyZhanObj> todays
  {
    get { return _todays; }
  }

  private readonly global::System.Collections.Generic.List<MFamilyZhanObj> _tomrrows = new global::System.Collections.Generic.List<MFamilyZhanObj>();

  /// <summary>
  /// Field 3 follows the same append-on-decode rule as todays. Entries decoded under number 3 land
  /// only in this list.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"tomrrows", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<MFamilyZhanObj> tomrrows
  {
    get { return _tomrrows; }
    }
  private int _baoMingDou = default(int);
  /// <summary>
  /// baoMingDou takes number 1 although it is declared after fields 2 and 3. Numbers 1 through 7
  /// are each used once in this class, and protobuf-net rejects a contract in which two members
  /// share a number.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"baoMingDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int baoMingDou
  {
    get { return _baoMingDou; }
    set { _baoMingDou = value; }
  }
  private int _version = default(int);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int version
  {
    get { return _version; }
    set { _version = value; }
  }

  private int _jiangjin = default(int);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"jiangjin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int jiangjin
  {
    get { return _jiangjin; }
    set { _jiangjin = value; }
  }

  private int _jiangjin2 = default(int);
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"jiangjin2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int jiangjin2
  {
    get { return _jiangjin2; }
    set { _jiangjin2 = value; }
  }

    private string _tips = "";
    /// <summary>
    /// The highest number in this class. Like the other strings, it is omitted while it matches its
    /// DefaultValue or is null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tips
    {
        get { return _tips; }
        set { _tips = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamilyDongTaiObj")]
public partial class MFamilyDongTaiObj : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// A time and text pair. time is a long varint, so values above the int range still fit, and a
  /// time of 0 is omitted and read back as 0.
  /// </summary>
  private long _time = default(long);
  private string _tell = "";
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long time
  {
    get { return _time; }
    set { _time = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string tell
  {
    get { return _tell; }
    set { _tell = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamilyChatObj")]
public partial class MFamilyChatObj : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// The sender uid and hbuid are separate longs, each encoded on its own. A receiver cannot tell
  /// an absent hbuid from one set to 0, because both decode to 0.
  /// </summary>
  private long _time = default(long);
  private long _uid = default(long);
  private string _name = "";
  private string _tell = "";
  private long _hbuid = default(long);
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long time
  {
    get { return _time; }
    set { _time = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long uid
  {
    get { return _uid; }
    set { _uid = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return _name; }
    set { _name = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string tell
  {
    get { return _tell; }
    set { _tell = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hbuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long hbuid
  {
    get { return _hbuid; }
    set { _hbuid = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamilyAddObj")]
public partial class MFamilyAddObj : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// time, uid and name use numbers 1 to 3 exactly as in MFamilyChatObj. Only the enclosing list
  /// field in MFamily, 7 or 8, tells a receiver which type an entry is decoded as.
  /// </summary>
  private long _time = default(long);
  private long _uid = default(long);
  private string _name = "";
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long time
  {
    get { return _time; }
    set { _time = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long uid
  {
    get { return _uid; }
    set { _uid = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return _name; }
    set { _name = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamily")]
public partial class MFamily : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Scalars use numbers 1 to 5 and 10 to 15, while the four lists fill 6 to 9, so each number from
  /// 1 to 15 is used exactly once. Numbers up to 15 also fit in the one-byte field key of the
  /// protobuf encoding.
  /// </summary>
  private int _familyId = default(int);
  private string _familyName = "";
  private int _jifen = default(int);
  private int _level = default(int);
  private long _buildTime = default(long);
  /// <summary>
  /// All four lists are readonly and getter-only, so decoding adds to whatever they already hold.
  /// Reusing one MFamily for a second decode accumulates entries: 3 members decoded twice leaves 6
  /// in familys.
  /// </summary>
  private readonly global::System.Collections.Generic.List<MFamilyObj> _familys = new global::System.Collections.Generic.List<MFamilyObj>();

  [global::ProtoBuf.ProtoMember(6, Name=@"familys", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<MFamilyObj> familys
  {
    get { return _familys; }
  }

  /// <summary>
  /// Field 7 entries are decoded as MFamilyChatObj and appended in the order they arrive on the
  /// wire.
  /// </summary>
  private readonly global::System.Collections.Generic.List<MFamilyChatObj> _chats = new global::System.Collections.Generic.List<MFamilyChatObj>();

  [global::ProtoBuf.ProtoMember(7, Name=@"chats", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<MFamilyChatObj> chats
  {
    get { return _chats; }
  }

  private readonly global::System.Collections.Generic.List<MFamilyAddObj> _adds = new global::System.Collections.Generic.List<MFamilyAddObj>();

  [global::ProtoBuf.ProtoMember(8, Name=@"adds", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<MFamilyAddObj> adds
  {
    get { return _adds; }
  }

  /// <summary>
  /// Field 9 entries are MFamilyDongTaiObj. Like the other lists, it is never replaced, only added
  /// to.
  /// </summary>
  private readonly global::System.Collections.Generic.List<MFamilyDongTaiObj> _dongtais = new global::System.Collections.Generic.List<MFamilyDongTaiObj>();

  [global::ProtoBuf.ProtoMember(9, Name=@"dongtais", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<MFamilyDongTaiObj> dongtais
  {
    get { return _dongtais; }
  }

  /// <summary>
  /// These scalars are declared after the lists yet carry numbers 10 to 15. Their order here has no
  /// effect on encoding.
  /// </summary>
  private string _gonggao = "";
  private int _giveDou = default(int);
  private int _dou = default(int);
  private int _clearMonth = default(int);
  private int _autoBM = default(int);
  private string _qianming = "";
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int familyId
  {
    get { return _familyId; }
    set { _familyId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string familyName
  {
    get { return _familyName; }
    set { _familyName = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int jifen
  {
    get { return _jifen; }
    set { _jifen = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int level
  {
    get { return _level; }
    set { _level = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buildTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long buildTime
  {
    get { return _buildTime; }
    set { _buildTime = value; }
  }
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gonggao", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string gonggao
  {
    get { return _gonggao; }
    set { _gonggao = value; }
  }
  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"giveDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int giveDou
  {
    get { return _giveDou; }
    set { _giveDou = value; }
  }
  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int dou
  {
    get { return _dou; }
    set { _dou = value; }
  }
  [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"clearMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int clearMonth
  {
    get { return _clearMonth; }
    set { _clearMonth = value; }
  }
  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"autoBM", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int autoBM
  {
    get { return _autoBM; }
    set { _autoBM = value; }
  }
  [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"qianming", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string qianming
  {
    get { return _qianming; }
    set { _qianming = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MFamilyTopObj")]
public partial class MFamilyTopObj : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// The explicit parameterless constructor is what protobuf-net calls to build an instance. The
  /// field initializers, including the one that creates the tops list, run as part of it.
  /// </summary>
  public MFamilyTopObj() {}

  /// <summary>
  /// myTop is a nested MTopObj message. It stays null until field 1 arrives, and a null value is
  /// not written, so code reading it after a decode must handle null.
  /// </summary>
  private MTopObj _myTop = default(MTopObj);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myTop", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public MTopObj myTop
  {
    get { return _myTop; }
    set { _myTop = value; }
  }
  /// <summary>
  /// tops holds entries of the same type as myTop, under field 2. As with the other getter-only
  /// lists, decoding appends to it.
  /// </summary>
  private readonly global::System.Collections.Generic.List<MTopObj> _tops = new global::System.Collections.Generic.List<MTopObj>();

  [global::ProtoBuf.ProtoMember(2, Name=@"tops", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<MTopObj> tops
  {
    get { return _tops; }
  }

  private int _version = default(int);
  /// <summary>
  /// An optional int under number 3. A version of 0 is omitted and reads back as 0.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int version
  {
    get { return _version; }
    set { _version = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// 获取玩家创建的家族
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_30_1")]
public partial class Msg_30_1 : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Both fields are optional, so a Msg_30_1 with familyId 0 and fTopVersion 0 encodes to zero
    /// bytes.
    /// </summary>
    private int _familyId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int familyId
    {
       get { return _familyId; }
        set { _familyId = value; }
    }

    /// <summary>
    /// fTopVersion is field 2 and a TwosComplement varint. For example, 300 encodes as two bytes
    /// after its one-byte key.
    /// </summary>
    private int _fTopVersion = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fTopVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fTopVersion
    {
        get { return _fTopVersion; }
        set { _fTopVersion = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_30_1_")]
public partial class Msg_30_1_ : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Flat scalar fields use numbers 1 to 6 and 8, plus one nested message at 7. The builder is
  /// carried as builderUid and builderName directly rather than as an MFamilyObj entry.
  /// </summary>
  private int _familyId = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int familyId
  {
    get { return _familyId; }
    set { _familyId = value; }
  }
  private string _familyName = "";
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string familyName
  {
    get { return _familyName; }
    set { _familyName = value; }
  }
  private int _level = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int level
  {
    get { return _level; }
    set { _level = value; }
  }
  private long _builderUid = default(long);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"builderUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long builderUid
  {
    get { return _builderUid; }
    set { _builderUid = value; }
  }
  private string _builderName = "";
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"builderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string builderName
  {
    get { return _builderName; }
    set { _builderName = value; }
  }
  private int _type = default(int);
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int type
  {
    get { return _type; }
    set { _type = value; }
  }
  /// <summary>
  /// _top has no access modifier and so is private like the other fields. It is null until field 7
  /// is read. Decoding builds it through MFamilyTopObj's parameterless constructor, so its tops
  /// list exists even when no tops entries arrive.
  /// </summary>
  MFamilyTopObj _top = null;
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public MFamilyTopObj top
  {
    get { return _top; }
    set { _top = value; }
  }
  /// <summary>
  /// A varint like the other ints here. A negative value would take ten bytes on the wire.
  /// </summary>
  private int _createNeedGold = default(int);
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"createNeedGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int createNeedGold
  {
    get { return _createNeedGold; }
    set { _createNeedGold = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_30_2")]
public partial class Msg_30_2 : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// name is the only field. When it equals its default or is null, the message encodes to nothing,
  /// and the receiver cannot tell it from one never filled in.
  /// </summary>
  private string _name = "";
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return _name; }
    set { _name = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}



[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_30_2_")]
public partial class Msg_30_2_ : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// state is the only field. A state of 0 is omitted, so an empty payload decodes to state 0.
  /// </summary>
  private int _state = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int state
  {
    get { return _state; }
    set { _state = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_30_3")]
public partial class Msg_30_3 : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Uses the same two fields with the same numbers and formats as Msg_30_1, so equal values give
    /// byte-for-byte identical encodings. The bytes alone do not say which of the two classes
    /// produced them.
    /// </summary>
    private int _familyId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int familyId
    {
       get { return _familyId; }
        set { _familyId = value; }
    }

    private int _fTopVersion = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fTopVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fTopVersion
    {
        get { return _fTopVersion; }
        set { _fTopVersion = value; }
    }

  /// <summary>
  /// As in every class here, unknown fields that the peer sends are kept here, so a decode and
  /// re-encode of Msg_30_3 does not drop them.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
