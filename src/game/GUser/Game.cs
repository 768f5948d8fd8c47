/*
 * Declares the protobuf-net contracts for a group of messages numbered 10_x, each a plain class
 * whose properties map to numbered protobuf fields. A protobuf-net serializer reads and writes
 * these classes. They hold no logic, so their only rules are the tag number, data format and
 * default on each member. Several numbers come in pairs, one class without and one with a trailing
 * underscore. Some classes nest other contract types (MServerObj, MGoodObj, MMiaoShaObj, MTopObj,
 * Task, MHongBaoObj) as sub-messages or repeated fields, and every class keeps an extension store
 * so that fields it does not map survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;
namespace game.GUser{
/// <summary>
/// The ProtoMember tag numbers, not the property names or the Name strings, identify fields on the
/// wire. Renaming a property or the class keeps the wire format, while changing a tag or a
/// DataFormat breaks it. With setWorldChat = 1 and type = 0 the encoded message is just the two
/// bytes 08 01. Key 08 is tag 1 with varint wire type, (1 &lt;&lt; 3) | 0, and type is left out
/// because it equals its default.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_10")]
public class Msg_10_10 : IExtensible
{
        /// <summary>
        /// The initializer and the DefaultValue below must stay equal. The serializer skips a value
        /// equal to DefaultValue, and a reader that finds the field absent keeps whatever the
        /// initializer set, so a mismatch would change the value across a round trip.
        /// </summary>
        private int _setWorldChat = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. 0 is omitted, 1 to 127 take one byte,
        /// 300 takes two (AC 02), and a negative value is sign-extended to 64 bits and takes ten
        /// bytes. Because zero is never written, a reader cannot tell an explicit 0 from a sender
        /// that left the field unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"setWorldChat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int setWorldChat
        {
            get { return _setWorldChat; }
            set { _setWorldChat = value; }
        }

        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Holds fields read from the stream whose tags this class does not map, so they are
        /// written back out when the same instance is serialized again. It stays null until the
        /// serializer needs a store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net's Extensible helper creates the store on first need when createIfMissing is
        /// true, and otherwise returns the current store, which may be null. The ref lets it assign
        /// a newly created store to this instance's field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Eight int fields on tags 1 to 8, each encoded like those in Msg_10_10, so only nonzero fields
/// reach the wire. A message with just level = 5 encodes as 38 05, because the key is (7 &lt;&lt;
/// 3) | 0 = 56 = 0x38. A new field needs a tag not yet used here. Reusing a tag already given out
/// would make older readers decode the new value into the wrong property.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_11_")]
public class Msg_10_11_ : IExtensible
{
        private int _huanLeDou = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"huanLeDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int huanLeDou
        {
            get { return _huanLeDou; }
            set { _huanLeDou = value; }
        }

        private int _gold = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        private int _lenDoubleNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lenDoubleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lenDoubleNum
        {
            get { return _lenDoubleNum; }
            set { _lenDoubleNum = value; }
        }

        private int _labaNum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"labaNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int labaNum
        {
            get { return _labaNum; }
            set { _labaNum = value; }
        }

        private int _expJindu = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"expJindu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int expJindu
        {
            get { return _expJindu; }
            set { _expJindu = value; }
        }

        private int _expMax = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"expMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int expMax
        {
            get { return _expMax; }
            set { _expMax = value; }
        }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _buQianNum = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"buQianNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buQianNum
        {
            get { return _buQianNum; }
            set { _buQianNum = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single long uid on tag 1, omitted when zero and read back as zero when absent.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_13")]
    public class Msg_10_13 : IExtensible
    {
            /// <summary>
            /// A long uses the same varint encoding as an int but can hold values up to 2^63 − 1.
            /// Such values need up to nine bytes, and a negative value needs ten.
            /// </summary>
            private long _uid = default(long);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long uid
            {
                get { return _uid; }
                set { _uid = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Same one-field shape as Msg_10_13: a long on tag 1, omitted when zero.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_14_")]
public class Msg_10_14_ : IExtensible
{
        private long _particleColor = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"particleColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long particleColor
        {
            get { return _particleColor; }
            set { _particleColor = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Msg_10_15 and Msg_10_15_ both keep an int type on tag 1, so either class can read the
    /// other's bytes. Read into Msg_10_15, the extra tags 2 and 3 of Msg_10_15_ land in the
    /// extension store.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_15")]
    public class Msg_10_15 : IExtensible
    {
            private int _type = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_15_")]
    public class Msg_10_15_ : IExtensible
    {
            private int _type = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

            /// <summary>
            /// Strings use DataFormat.Default, which writes a length-prefixed UTF-8 payload under
            /// wire type 2. tips = "ab" encodes as 12 02 61 62, where 12 is (2 &lt;&lt; 3) | 2. An
            /// empty string equals the DefaultValue and is not written. A null is not written
            /// either, so a tips set to null reads back as string.Empty.
            /// </summary>
            private string _tips = string.Empty;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [DefaultValue("")]
            public string tips
            {
                get { return _tips; }
                set { _tips = value; }
            }

            private int _goodId = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int goodId
            {
                get { return _goodId; }
                set { _goodId = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Maps only tag 2. A field arriving on tag 1 or any other tag is not bound to a property and goes
/// to the extension store.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_16_")]
public class Msg_10_16_ : IExtensible
{
        /// <summary>
        /// The nested MServerObj is written as a length-prefixed sub-message under key 12, (2
        /// &lt;&lt; 3) | 2. It defaults to null, and a null is not written. A message without tag 2
        /// reads back with serverObj still null, so callers must check it before use.
        /// </summary>
        private MServerObj _serverObj;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverObj", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MServerObj serverObj
        {
            get { return _serverObj; }
            set { _serverObj = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its id sits on tag 1, while Msg_10_17_ has a field of the same name on tag 4. Fields are
    /// matched by tag, so the two properties are unrelated on the wire.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_17")]
    public class Msg_10_17 : IExtensible
    {
            private long _id = default(long);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Mixes one int, three strings and a long. The string fields tell, butName and url start as
/// string.Empty and are written only when nonempty. The serializer emits them in tag order 2, 3 and
/// 5, around the long id on tag 4.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_17_")]
public class Msg_10_17_ : IExtensible
{
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _tell = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }

        private string _butName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"butName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string butName
        {
            get { return _butName; }
            set { _butName = value; }
        }

        /// <summary>
        /// The long id encodes under key 20, (4 &lt;&lt; 3) | 0 = 32 = 0x20, followed by its
        /// varint.
        /// </summary>
        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _url = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// One int on tag 1, omitted when zero, so an instance with type = 0 serializes to zero bytes.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_20")]
public class Msg_10_20 : IExtensible
{
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Combines a repeated sub-message, an int and an optional nested object. Only the list lacks a
/// DefaultValue, because a repeated field has no single default and is written once per element.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_20_")]
public class Msg_10_20_ : IExtensible
{
        /// <summary>
        /// The list has no setter, so the serializer fills it through the getter and appends each
        /// decoded MGoodObj. Deserializing into a fresh instance yields exactly the sent items,
        /// while merging into an existing instance adds them after the ones already there. Each
        /// element is written under its own key 0A, (1 &lt;&lt; 3) | 2, with a length prefix. An
        /// empty list writes nothing and reads back as an empty list, not null.
        /// </summary>
        private readonly List<MGoodObj> _goods = new List<MGoodObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MGoodObj> goods
        {
            get { return _goods; }
        }
  
        private int _androidMyPay = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"androidMyPay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int androidMyPay
        {
            get { return _androidMyPay; }
            set { _androidMyPay = value; }
        }

        /// <summary>
        /// Null until set or read, and a null writes nothing on tag 3. Msg_10_22_ carries the same
        /// MMiaoShaObj type on tag 1, so the two messages place it at different tags.
        /// </summary>
        private MMiaoShaObj _miaosha;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"miaosha", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MMiaoShaObj miaosha
        {
            get { return _miaosha; }
            set { _miaosha = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One int goodId on tag 1. Msg_10_15_ also has a goodId, but on tag 3, so the two do not line
    /// up on the wire.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_21")]
    public class Msg_10_21 : IExtensible
    {
            private int _goodId = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int goodId
            {
                get { return _goodId; }
                set { _goodId = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Holds only the MMiaoShaObj, on tag 1. Like the one in Msg_10_20_, it is null when absent.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_22_")]
public class Msg_10_22_ : IExtensible
{
        private MMiaoShaObj _miaosha;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"miaosha", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MMiaoShaObj miaosha
        {
            get { return _miaosha; }
            set { _miaosha = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Sends a single topVersion on tag 1, while Msg_10_30_ has a field of the same name on tag 6.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_30")]
public class Msg_10_30 : IExtensible
{
        private int _topVersion = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"topVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int topVersion
        {
            get { return _topVersion; }
            set { _topVersion = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Carries seven repeated MTopObj lists, three repeated int lists and one int. Tags run 1 to 6 and
/// then 8 to 12. Tag 7 is not mapped, so a value arriving on it is kept in the extension store, and
/// a member later added on tag 7 would start receiving whatever a sender writes there.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_30_")]
public class Msg_10_30_ : IExtensible
{
        /// <summary>
        /// This list, like the others here, is created once by the initializer and never replaced,
        /// and reading appends to it. Reusing one instance for several reads piles up entries from
        /// all of them unless the lists are cleared in between.
        /// </summary>
        private readonly List<MTopObj> _jfAllList = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"jfAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> jfAllList
        {
            get { return _jfAllList; }
        }
  
        private readonly List<MTopObj> _jifenList = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(2, Name=@"jifenList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> jifenList
        {
            get { return _jifenList; }
        }
  
        private readonly List<MTopObj> _zhanList = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(3, Name=@"zhanList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> zhanList
        {
            get { return _zhanList; }
        }
  
        private readonly List<MTopObj> _winList = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(4, Name=@"winList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> winList
        {
            get { return _winList; }
        }
  
        private readonly List<MTopObj> _myList = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(5, Name=@"myList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> myList
        {
            get { return _myList; }
        }
  
        /// <summary>
        /// topVersion is declared between the lists, but the serializer writes by tag number. It
        /// therefore appears after tags 1 to 5 and before tag 8, wherever it is declared.
        /// </summary>
        private int _topVersion = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"topVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int topVersion
        {
            get { return _topVersion; }
            set { _topVersion = value; }
        }
        private readonly List<MTopObj> _jifendayList = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(8, Name=@"jifendayList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> jifendayList
        {
            get { return _jifendayList; }
        }
  
        private readonly List<MTopObj> _zhanYueList = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(9, Name=@"zhanYueList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> zhanYueList
        {
            get { return _zhanYueList; }
        }
  
        /// <summary>
        /// Repeated ints are not packed here, so each element is written as its own key and varint.
        /// [3, 4] on tag 10 becomes 50 03 50 04, with 0x50 = (10 &lt;&lt; 3) | 0. Zeros inside a
        /// list are still written, unlike the single int fields, because list elements are not
        /// compared against a default.
        /// </summary>
        private readonly List<int> _daygives = new List<int>();
        [global::ProtoBuf.ProtoMember(10, Name=@"daygives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> daygives
        {
            get { return _daygives; }
        }
  
        private readonly List<int> _zhougives = new List<int>();
        [global::ProtoBuf.ProtoMember(11, Name=@"zhougives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> zhougives
        {
            get { return _zhougives; }
        }
  
        private readonly List<int> _monthgives = new List<int>();
        [global::ProtoBuf.ProtoMember(12, Name=@"monthgives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> monthgives
        {
            get { return _monthgives; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one repeated Task field on tag 1. It has no scalar members, so an empty tasks list
    /// produces an empty message.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_31_")]
    public class Msg_10_31_ : IExtensible
    {
            /// <summary>
            /// Each Task is a length-prefixed sub-message under key 0A. List order is the order on
            /// the wire and the order in which reading appends.
            /// </summary>
            private readonly List<Task> _tasks = new List<Task>();
            [global::ProtoBuf.ProtoMember(1, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Task> tasks
            {
                get { return _tasks; }
            }
      
    
            private global::ProtoBuf.IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a repeated int named task on tag 1, unpacked like the int lists in Msg_10_30_. Each
    /// element takes key 08 plus its varint, so a list of 0 and 1 encodes as 08 00 08 01.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_32_")]
    public class Msg_10_32_ : IExtensible
    {
            private readonly List<int> _task = new List<int>();
            [global::ProtoBuf.ProtoMember(1, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> task
            {
                get { return _task; }
            }
      
    
            private global::ProtoBuf.IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Holds a single nested Task on tag 1, the tag where Msg_10_31_ holds a list of them. Under
/// protobuf rules, several tag-1 entries read into this class are merged into one Task instead of
/// being kept apart.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_33_")]
public class Msg_10_33_ : IExtensible
{
        /// <summary>
        /// Null by default and left null when tag 1 is absent. A null task is not written.
        /// </summary>
        private Task _task;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Task task
        {
            get { return _task; }
            set { _task = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One int on tag 1, the same shape as Msg_10_15 and Msg_10_20, so it is omitted when zero.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_34")]
    public class Msg_10_34 : IExtensible
    {
            private int _type = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One long uid on tag 1, the same shape as Msg_10_13.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_35")]
    public class Msg_10_35 : IExtensible
    {
            private long _uid = default(long);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long uid
            {
                get { return _uid; }
                set { _uid = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Eight scalar fields on tags 1 to 8: longs on tags 1 and 3, a string on tag 7 and ints on the
/// rest, each omitted when it equals its default. A message with only hbuid = 2 and name = "x" set
/// encodes as 08 02 3A 01 78. The 3A is tag 7 with wire type 2, (7 &lt;&lt; 3) | 2 = 58.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_35_")]
public class Msg_10_35_ : IExtensible
{
        private long _hbuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hbuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long hbuid
        {
            get { return _hbuid; }
            set { _hbuid = value; }
        }

        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _head = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }

        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private int _viplevel = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }

        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// igetgold holds the highest tag in use, so a new member here would go on tag 9 or above.
        /// </summary>
        private int _igetgold = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"igetgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int igetgold
        {
            get { return _igetgold; }
            set { _igetgold = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One long hbuid on tag 1. Msg_10_35_, Msg_10_36 and Msg_10_37 all keep hbuid there, so the
    /// same tag-1 bytes decode into hbuid in each of them.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_36")]
    public class Msg_10_36 : IExtensible
    {
            private long _hbuid = default(long);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hbuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long hbuid
            {
                get { return _hbuid; }
                set { _hbuid = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

/// <summary>
/// Pairs an optional MHongBaoObj on tag 1 with a list of MTopObj on tag 2, the element type also
/// used by the lists in Msg_10_30_. hb is null when tag 1 is absent and must be checked before use.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_36_")]
public class Msg_10_36_ : IExtensible
{
        private MHongBaoObj _hb;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hb", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MHongBaoObj hb
        {
            get { return _hb; }
            set { _hb = value; }
        }
        /// <summary>
        /// The gets list has no setter and no DefaultValue. Entries from the wire are appended in
        /// order, and an absent tag 2 leaves it empty rather than null.
        /// </summary>
        private readonly List<MTopObj> _gets = new List<MTopObj>();
        [global::ProtoBuf.ProtoMember(2, Name=@"gets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MTopObj> gets
        {
            get { return _gets; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as Msg_10_36, a lone long hbuid on tag 1, so bytes written from either class read
    /// correctly as the other.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_10_37")]
    public class Msg_10_37 : IExtensible
    {
            private long _hbuid = default(long);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hbuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long hbuid
            {
                get { return _hbuid; }
                set { _hbuid = value; }
            }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
