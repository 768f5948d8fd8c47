/*
 * Declares protobuf-net contracts in the game.GGame namespace that carry integer lists together
 * with ids, counters and flags. None of them refers to another message type, so each can change on
 * its own, but tag numbers and member types must stay in step with the peer that reads them.
 * Integer lists are read-only, unpacked repeated fields whose values travel as plain varints.
 * Optional scalars equal to their default are not written. Each class keeps unrecognised fields in
 * an IExtensible extension object, so those fields are preserved when the instance is serialized
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.GGame
{
  /// <summary>
  /// A repeated int list at tag 1 plus two optional int scalars.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_1_")]
  [Serializable]
  public class Msg_60_1_ : IExtensible
  {
    /// <summary>
    /// Each entry is written with its own tag, and a negative int is encoded in ten bytes, so small
    /// non-negative values keep the message compact. For example, {3, 14} costs two tag bytes plus
    /// two one-byte varints.
    /// </summary>
    private readonly List<int> _cards = new List<int>();
    [ProtoMember(1, Name = @"cards", DataFormat = DataFormat.TwosComplement)]
    public List<int> cards => _cards;

    private int _eddDou;
    [ProtoMember(2, IsRequired = false, Name = @"eddDou", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int eddDou
    {
      get { return _eddDou; }
      set { _eddDou = value; }
    }
    private int _qiyueGold;
    [ProtoMember(3, IsRequired = false, Name = @"qiyueGold", DataFormat = DataFormat.TwosComplement)]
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
  /// Holds an int gameState at tag 1 and an int list at tag 2. A gameState of 0 is not sent and
  /// reads back as 0.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_4_")]
  [Serializable]
  public class Msg_60_4_ : IExtensible
  {
    private int _gameState;
    [ProtoMember(1, IsRequired = false, Name = @"gameState", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gameState
    {
      get { return _gameState; }
      set { _gameState = value; }
    }
    /// <summary>
    /// The list is get-only, so decoding appends to whatever it already holds. Reuse an instance
    /// only after clearing it.
    /// </summary>
    private readonly List<int> _cards = new List<int>();
    [ProtoMember(2, Name = @"cards", DataFormat = DataFormat.TwosComplement)]
    public List<int> cards => _cards;

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Two optional ints at tags 1 and 2. Here time is 32-bit, while the GFriend time field is a
  /// long.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_6_")]
  [Serializable]
  public class Msg_60_6_ : IExtensible
  {
    private int _type;
    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _time;
    [ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries only a repeated int list, so an instance with an empty list serializes to no bytes.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_7_")]
  [Serializable]
  public class Msg_60_7_ : IExtensible
  {
    private readonly List<int> _number = new List<int>();
    [ProtoMember(1, Name = @"number", DataFormat = DataFormat.TwosComplement)]
    public List<int> number => _number;

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A separate contract from Msg_60_8_, which differs only by the trailing underscore. The two
  /// have unrelated layouts, and cards sits at tag 1 here but at tag 3 there.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_8")]
  [Serializable]
  public class Msg_60_8 : IExtensible
  {
    private readonly List<int> _cards = new List<int>();
    [ProtoMember(1, Name = @"cards", DataFormat = DataFormat.TwosComplement)]
    public List<int> cards => _cards;

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries two ids, three int scalars, two int lists and a paixing value. Its tags start at 2
  /// rather than 1.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_8_")]
  [Serializable]
  public class Msg_60_8_ : IExtensible
  {
    private long _uid;
    /// <summary>
    /// No member uses tag 1. If a sender writes a tag 1, it is kept in the extension object rather
    /// than mapped to a property.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private readonly List<int> _cards = new List<int>();
    [ProtoMember(3, Name = @"cards", DataFormat = DataFormat.TwosComplement)]
    public List<int> cards => _cards;

    private long _nextUid;
    [ProtoMember(4, IsRequired = false, Name = @"nextUid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long nextUid
    {
      get { return _nextUid; }
      set { _nextUid = value; }
    }
    private int _time;
    [ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _clear;
    [ProtoMember(6, IsRequired = false, Name = @"clear", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int clear
    {
      get { return _clear; }
      set { _clear = value; }
    }
    private int _baoDanDoub;
    [ProtoMember(7, IsRequired = false, Name = @"baoDanDoub", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int baoDanDoub
    {
      get { return _baoDanDoub; }
      set { _baoDanDoub = value; }
    }
    /// <summary>
    /// A second repeated int list at tag 8, filled independently of cards at tag 3. The name
    /// tipCrads is what readers bind to in the contract schema, although only the tag number
    /// reaches the wire.
    /// </summary>
    private readonly List<int> _tipCrads = new List<int>();
    [ProtoMember(8, Name = @"tipCrads", DataFormat = DataFormat.TwosComplement)]
    public List<int> tipCrads => _tipCrads;

    private int _paixing;
    [ProtoMember(9, IsRequired = false, Name = @"paixing", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int paixing
    {
      get { return _paixing; }
      set { _paixing = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds two 64-bit ids, uid and beforUid, around a 32-bit time at tag 2.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_9_")]
  [Serializable]
  public class Msg_60_9_ : IExtensible
  {
    private long _uid;
    [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _time;
    [ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private long _beforUid;
    [ProtoMember(3, IsRequired = false, Name = @"beforUid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long beforUid
    {
      get { return _beforUid; }
      set { _beforUid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A uid at tag 1 with an int state at tag 2. A state of 0 is omitted and reads back as 0.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_10_")]
  [Serializable]
  public class Msg_60_10_ : IExtensible
  {
    private long _uid;
    [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _state;
    [ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds type and yes as ints at tags 1 and 2. Msg_60_12_ reuses tag 1 for type but puts a long
  /// uid at tag 2, so the two classes must not be swapped.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_12")]
  [Serializable]
  public class Msg_60_12 : IExtensible
  {
    private int _type;
    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _yes;
    [ProtoMember(2, IsRequired = false, Name = @"yes", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int yes
    {
      get { return _yes; }
      set { _yes = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Tag 2 is a long here, whereas Msg_60_12 uses tag 2 for an int.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_12_")]
  [Serializable]
  public class Msg_60_12_ : IExtensible
  {
    private int _type;
    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _uid;
    [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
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
  /// A single optional int. A num of 0 produces an empty message.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_14")]
  [Serializable]
  public class Msg_60_14 : IExtensible
  {
    private int _num;
    [ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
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
  /// A single repeated int list, chuCards at tag 1.
  /// </summary>
  [ProtoContract(Name = @"Msg_60_14_")]
  [Serializable]
  public class Msg_60_14_ : IExtensible
  {
    /// <summary>
    /// Get-only and never null. Deserializing into a reused instance appends the new values after
    /// the old ones.
    /// </summary>
    private readonly List<int> _chuCards = new List<int>();
    [ProtoMember(1, Name = @"chuCards", DataFormat = DataFormat.TwosComplement)]
    public List<int> chuCards => _chuCards;

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
