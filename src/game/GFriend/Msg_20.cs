/*
 * Defines protobuf-net message contracts in the game.GFriend namespace. Each class is a plain
 * property bag whose numbered ProtoMember tags, not its property names, fix the wire layout, so
 * renumbering or retyping a member breaks compatibility with peers that still use the old layout.
 * Msg_20_8_ holds a repeated list of Msg_20_7_ and Msg_20_16_ wraps one Msg_20_7_, so any change
 * to Msg_20_7_ alters both of them. Scalar members are optional and carry a DefaultValue, so the
 * serializer skips any value equal to that default. Every class implements IExtensible, so fields
 * with tags it does not declare survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>
  /// Ten optional fields tagged 1 to 10. A zero or empty value is not written, so a reader sees the
  /// same zero or empty string whether the sender set that value or left the field out. This type
  /// is also the element type of Msg_20_8_.chats and the nested value of Msg_20_16_.msg.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_7_")]
  [Serializable]
  public class Msg_20_7_ : IExtensible
  {
    private long _uid;
    /// <summary>
    /// TwosComplement writes a plain varint rather than a zigzag one. A uid of 1 costs one byte
    /// after the tag, while any negative value is sign-extended and costs ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Starts as string.Empty, so an instance read without tag 2 returns an empty string rather
    /// than null.
    /// </summary>
    private string _name = string.Empty;
    [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _tell = string.Empty;
    [ProtoMember(3, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string tell
    {
      get { return _tell; }
      set { _tell = value; }
    }
    /// <summary>
    /// Held as a 32-bit int, unlike the 64-bit uid, time and hbuid members, so the sender must
    /// encode tag 4 as an int for the values to line up.
    /// </summary>
    private int _type;
    [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _buts = string.Empty;
    [ProtoMember(5, IsRequired = false, Name = @"buts", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string buts
    {
      get { return _buts; }
      set { _buts = value; }
    }
    private int _color;
    [ProtoMember(6, IsRequired = false, Name = @"color", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int color
    {
      get { return _color; }
      set { _color = value; }
    }
    private int _tid;
    [ProtoMember(7, IsRequired = false, Name = @"tid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    /// <summary>
    /// Tag 8 carries a 64-bit value. This class sets no unit for it and stores whatever number the
    /// sender wrote.
    /// </summary>
    private long _time;
    [ProtoMember(8, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _head;
    [ProtoMember(9, IsRequired = false, Name = @"head", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int head
    {
      get { return _head; }
      set { _head = value; }
    }
    private long _hbuid;
    [ProtoMember(10, IsRequired = false, Name = @"hbuid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long hbuid
    {
      get { return _hbuid; }
      set { _hbuid = value; }
    }
    /// <summary>
    /// Created on first request by Extensible.GetExtensionObject when createIfMissing is true. It
    /// keeps the raw data of any tag this class does not declare, and that data is written back out
    /// if the same instance is serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs a count at tag 1 and an owner id at tag 3 with a repeated list of Msg_20_7_ at tag 2. No
  /// code here ties noSeeNum to the number of entries in chats, so the two can differ.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_8_")]
  [Serializable]
  public class Msg_20_8_ : IExtensible
  {
    private int _noSeeNum;
    [ProtoMember(1, IsRequired = false, Name = @"noSeeNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int noSeeNum
    {
      get { return _noSeeNum; }
      set { _noSeeNum = value; }
    }
    /// <summary>
    /// The field is readonly and the property is get-only, so protobuf-net adds decoded items to
    /// this existing list. Deserializing into a reused instance therefore appends to the old
    /// entries instead of replacing them. The list is never null, and an empty list writes nothing.
    /// </summary>
    private readonly List<game.GFriend.Msg_20_7_> _chats = new List<game.GFriend.Msg_20_7_>();
    /// <summary>
    /// Each element is written as its own length-prefixed Msg_20_7_ under tag 2. A message with
    /// three chats therefore repeats tag 2 three times.
    /// </summary>
    [ProtoMember(2, Name = @"chats", DataFormat = DataFormat.Default)]
    public List<game.GFriend.Msg_20_7_> chats => _chats;

    private long _uid;
    [ProtoMember(3, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A repeated list of longs at tag 1 with an optional int at tag 2.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_9")]
  [Serializable]
  public class Msg_20_9 : IExtensible
  {
    /// <summary>
    /// Not marked IsPacked, so each uid is written with its own tag byte. Three uids cost three tag
    /// bytes plus three varints.
    /// </summary>
    private readonly List<long> _uids = new List<long>();
    [ProtoMember(1, Name = @"uids", DataFormat = DataFormat.TwosComplement)]
    public List<long> uids => _uids;

    private int _roomId;
    [ProtoMember(2, IsRequired = false, Name = @"roomId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Three optional scalars. Because defaults are omitted, an instance with uid 0, type 0 and an
  /// empty but serializes to zero bytes.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_10")]
  [Serializable]
  public class Msg_20_10 : IExtensible
  {
    private long _uid;
    [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _type;
    [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Like the other strings here, it starts empty and is skipped on write while it stays empty.
    /// </summary>
    private string _but = string.Empty;
    [ProtoMember(3, IsRequired = false, Name = @"but", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string but
    {
      get { return _but; }
      set { _but = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Two optional scalars: a 64-bit uid at tag 1 and a 32-bit num at tag 2.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_11")]
  [Serializable]
  public class Msg_20_11 : IExtensible
  {
    private long _uid;
    [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _num;
    [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Four optional scalars. This class uses tags 1 to 4 in a different order from Msg_20_11, so
  /// reusing one class's bytes as the other misreads fields, even where the names match.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_12")]
  [Serializable]
  public class Msg_20_12 : IExtensible
  {
    private int _type;
    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _num;
    [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _paytype;
    [ProtoMember(3, IsRequired = false, Name = @"paytype", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int paytype
    {
      get { return _paytype; }
      set { _paytype = value; }
    }
    private long _uid;
    [ProtoMember(4, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mixes three int scalars with a repeated uids list at tag 3. A reader that deserializes into a
  /// fresh instance gets only the uids that were sent.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_13")]
  [Serializable]
  public class Msg_20_13 : IExtensible
  {
    private int _gameType;
    [ProtoMember(1, IsRequired = false, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gameType
    {
      get { return _gameType; }
      set { _gameType = value; }
    }
    private int _serverId;
    [ProtoMember(2, IsRequired = false, Name = @"serverId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int serverId
    {
      get { return _serverId; }
      set { _serverId = value; }
    }
    private readonly List<long> _uids = new List<long>();
    [ProtoMember(3, Name = @"uids", DataFormat = DataFormat.TwosComplement)]
    public List<long> uids => _uids;

    private int _roomId;
    [ProtoMember(4, IsRequired = false, Name = @"roomId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private int _qiyueGold;
    [ProtoMember(5, IsRequired = false, Name = @"qiyueGold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int qiyueGold
    {
      get { return _qiyueGold; }
      set { _qiyueGold = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a uids list at tag 1, an int hongbao at tag 2 and a string message at tag 3.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_14")]
  [Serializable]
  public class Msg_20_14 : IExtensible
  {
    private readonly List<long> _uids = new List<long>();
    [ProtoMember(1, Name = @"uids", DataFormat = DataFormat.TwosComplement)]
    public List<long> uids => _uids;

    private int _hongbao;
    [ProtoMember(2, IsRequired = false, Name = @"hongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int hongbao
    {
      get { return _hongbao; }
      set { _hongbao = value; }
    }
    private string _message = string.Empty;
    [ProtoMember(3, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a uid at tag 1 and a string beizhu at tag 2. An empty beizhu is indistinguishable from
  /// one that was not sent.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_15")]
  [Serializable]
  public class Msg_20_15 : IExtensible
  {
    private long _uid;
    [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _beizhu = string.Empty;
    [ProtoMember(2, IsRequired = false, Name = @"beizhu", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string beizhu
    {
      get { return _beizhu; }
      set { _beizhu = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a single Msg_20_7_ so it can be sent as its own message under tag 1.
  /// </summary>
  [ProtoContract(Name = @"Msg_20_16_")]
  [Serializable]
  public class Msg_20_16_ : IExtensible
  {
    /// <summary>
    /// The nested Msg_20_7_ is written as a length-prefixed sub-message. It defaults to null and is
    /// then not written at all, so readers must check msg for null. If tag 1 appears more than
    /// once, protobuf-net merges the later data into the same instance.
    /// </summary>
    private game.GFriend.Msg_20_7_ _msg;
    [ProtoMember(1, IsRequired = false, Name = @"msg", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFriend.Msg_20_7_ msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
