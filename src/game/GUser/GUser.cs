/*
 * Defines message classes that protobuf-net turns into protocol buffer bytes and back. Each class
 * holds private fields with defaults and public properties tagged with ProtoMember numbers. Each
 * also has an explicit IExtensible method that keeps fields the reader does not recognise. Several
 * classes hold lists or single references of types declared elsewhere; protobuf-net walks these
 * when writing and fills them when reading. A value equal to its declared default is left off the
 * wire, so a zero or empty string read back looks the same as a value that was never sent.
 */
#region Designer generated code
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Generic;
using UnityEngine;
    using ProtoBuf;
namespace game.GUser {
    /// <summary>
    /// Carries two ints under tags 1 and 2. The wire keeps only the tag numbers, so renaming gold
    /// or getGold changes nothing for a peer. Renumbering a tag breaks the reading of bytes written
    /// with the old number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_37_")]
    public class Msg_10_37_ : IExtensible {
        /// <summary>
        /// The initializer and the DefaultValue attribute must agree. protobuf-net omits a value
        /// equal to DefaultValue, and the reader then keeps whatever the initializer set, so a
        /// mismatch would quietly turn one number into another.
        /// </summary>
        private int _gold = default(int);

        private int _getGold = default(int);

        /// <summary>
        /// Lazily holds fields whose tags this class does not declare, so they survive a read
        /// followed by a write. It stays null until something asks for it with createIfMissing
        /// true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Parameterless constructor that protobuf-net uses to create an instance before filling
        /// it; the field initializers above run first.
        /// </summary>
        public Msg_10_37_() {
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint. For example, 300 becomes the tag byte
        /// 08 followed by AC 02. Any negative value, such as -1, is sign-extended and costs ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gold {
            get { return _gold; }
            // No check on the value: any int, negatives included, is stored and later written as
            // is.
            set { _gold = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"getGold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int getGold {
            get { return _getGold; }
            set { _getGold = value; }
        }
        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IExtensible
        /// reference. The helper creates the store through the ref parameter when createIfMissing
        /// is true, and otherwise returns null while nothing has been stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single int under tag 1. An instance with head left at zero serializes to zero bytes, while
    /// head = 5 gives 08 05.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_40")]
    public class Msg_10_40 : IExtensible {
        private int _head = default(int);

        private IExtension extensionObject;

        public Msg_10_40() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"head", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int head {
            get { return _head; }
            set { _head = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Here state takes tag 1 and head tag 2, unlike Msg_10_40 where head is tag 1. Bytes of one
    /// class therefore put head into a different property when read as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_40_")]
    public class Msg_10_40_ : IExtensible {
        private int _state = default(int);

        private int _head = default(int);

        private IExtension extensionObject;

        public Msg_10_40_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state {
            get { return _state; }
            set { _state = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"head", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int head {
            get { return _head; }
            set { _head = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// name is written under tag 1 as a length-delimited UTF-8 string. For example, "ab" becomes 0A
    /// 02 61 62. An empty string equals the default and is not written at all.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_41")]
    public class Msg_10_41 : IExtensible {
        /// <summary>
        /// Starting from an empty string means a new instance, or one read from bytes without tag
        /// 1, returns "" rather than null from the getter.
        /// </summary>
        private string _name = "";

        private IExtension extensionObject;

        public Msg_10_41() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs an int under tag 1 with a string under tag 2. protobuf-net writes the fields in
    /// ascending tag order, and a protocol buffer reader accepts them in any order.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_41_")]
    public class Msg_10_41_ : IExtensible {
        private int _state = default(int);

        private string _name = "";

        private IExtension extensionObject;

        public Msg_10_41_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state {
            get { return _state; }
            set { _state = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// sex is stored as any int. Nothing here limits its range, so the code that reads it must
    /// check for allowed values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_42")]
    public class Msg_10_42 : IExtensible {
        private int _sex = default(int);

        private IExtension extensionObject;

        public Msg_10_42() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sex {
            get { return _sex; }
            set { _sex = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// If the same tag appears twice in the input, the later value overwrites the earlier one for
    /// scalar fields like state and sex.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_42_")]
    public class Msg_10_42_ : IExtensible {
        private int _state = default(int);

        private int _sex = default(int);

        private IExtension extensionObject;

        public Msg_10_42_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state {
            get { return _state; }
            set { _state = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sex {
            get { return _sex; }
            set { _sex = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// phone is a long, so values beyond int range fit. It is still a varint: 10000000000 needs 34
    /// bits and so takes five bytes after its tag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_43")]
    public class Msg_10_43 : IExtensible {
        private long _phone = default(long);

        private int _rand = default(int);

        private IExtension extensionObject;

        public Msg_10_43() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"phone", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long phone {
            get { return _phone; }
            set { _phone = value; }
        }
        /// <summary>
        /// rand is an ordinary int field under tag 2. Zero is not written, and a reader that gets
        /// no tag 2 leaves it at zero.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"rand", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rand {
            get { return _rand; }
            set { _rand = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two ints under tags 1 and 2. Both default to zero, so an instance with both at zero writes
    /// no bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_44")]
    public class Msg_10_44 : IExtensible {
        private int _curVersion = default(int);

        private int _plamId = default(int);

        private IExtension extensionObject;

        public Msg_10_44() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"curVersion", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curVersion {
            get { return _curVersion; }
            set { _curVersion = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"plamId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int plamId {
            get { return _plamId; }
            set { _plamId = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An int and two strings under tags 1 to 3. Because empty strings are omitted, a receiver
    /// cannot tell an empty url or vername from one that was never sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_44_")]
    public class Msg_10_44_ : IExtensible {
        private int _newVersion = default(int);

        private string _url = "";

        private string _vername = "";

        private IExtension extensionObject;

        public Msg_10_44_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"newVersion", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int newVersion {
            get { return _newVersion; }
            set { _newVersion = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string url {
            get { return _url; }
            set { _url = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"vername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string vername {
            get { return _vername; }
            set { _vername = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An int under tag 1 and a string under tag 2. This is the same layout as Msg_10_41_ and
    /// Msg_10_42_, but the string type of tell differs from their fields, so bytes are not
    /// exchangeable with Msg_10_42_.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_45_")]
    public class Msg_10_45_ : IExtensible {
        private int _type = default(int);

        private string _tell = "";

        private IExtension extensionObject;

        public Msg_10_45_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tell {
            get { return _tell; }
            set { _tell = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single string under tag 1. The layout matches Msg_10_41, Msg_10_46_, Msg_10_48 and
    /// Msg_10_51_, so their bytes would read into this class with the value landing in tell.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_46")]
    public class Msg_10_46 : IExtensible {
        private string _tell = "";

        private IExtension extensionObject;

        public Msg_10_46() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tell {
            get { return _tell; }
            set { _tell = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single string under tag 1. An empty url is not written, so an instance left at its default
    /// produces no bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_46_")]
    public class Msg_10_46_ : IExtensible {
        private string _url = "";

        private IExtension extensionObject;

        public Msg_10_46_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string url {
            get { return _url; }
            set { _url = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single long under tag 1. Zero is not written, and a negative uid costs ten bytes because
    /// TwosComplement sign-extends it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_47")]
    public class Msg_10_47 : IExtensible {
        private long _uid = default(long);

        private IExtension extensionObject;

        public Msg_10_47() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid {
            get { return _uid; }
            set { _uid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single string under tag 1. The value is written as UTF-8 bytes, so its length on the wire
    /// can exceed its character count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_48")]
    public class Msg_10_48 : IExtensible {
        private string _sign = "";

        private IExtension extensionObject;

        public Msg_10_48() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"sign", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sign {
            get { return _sign; }
            set { _sign = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single int under tag 1. No range check is made, so a negative age is stored and written
    /// like any other value.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_49")]
    public class Msg_10_49 : IExtensible {
        private int _age = default(int);

        private IExtension extensionObject;

        public Msg_10_49() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"age", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int age {
            get { return _age; }
            set { _age = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A long and two strings under tags 1 to 3. Each field that equals its default is skipped
    /// independently, so any subset of the three may appear in the bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_50_")]
    public class Msg_10_50_ : IExtensible {
        private long _uid = default(long);

        private string _name = "";

        private string _tips = "";

        private IExtension extensionObject;

        public Msg_10_50_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid {
            get { return _uid; }
            set { _uid = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"tips", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tips {
            get { return _tips; }
            set { _tips = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single string under tag 1, with the same layout as Msg_10_46_ and the other single-string
    /// classes here.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_51_")]
    public class Msg_10_51_ : IExtensible {
        private string _tips = "";

        private IExtension extensionObject;

        public Msg_10_51_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"tips", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tips {
            get { return _tips; }
            set { _tips = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds a repeated int field under tag 1, with no scalar fields.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_52_")]
    public class Msg_10_52_ : IExtensible {
        /// <summary>
        /// Readonly with no setter, so protobuf-net fills it through Add during reading. Reading
        /// into an instance that already has items appends to them rather than replacing them.
        /// Callers change the contents through the list itself.
        /// </summary>
        private readonly List<int> _onlines = new List<int>();

        private IExtension extensionObject;

        public Msg_10_52_() {
        }

        /// <summary>
        /// Without IsPacked, each element gets its own tag: [1, 2, 3] is written as 08 01 08 02 08
        /// 03. An empty list writes nothing, so an empty list and a missing field read back the
        /// same.
        /// </summary>
        [ProtoMember(1, Name = @"onlines", DataFormat = DataFormat.TwosComplement)]
        public List<int> onlines { get { return _onlines; } }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An int under tag 1 and a long under tag 2. Both are plain varints, so zero in either is left
    /// out.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_53")]
    public class Msg_10_53 : IExtensible {
        private int _id = default(int);

        private long _uid = default(long);

        private IExtension extensionObject;

        public Msg_10_53() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid {
            get { return _uid; }
            set { _uid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three ints under tags 1 to 3 followed by a repeated message field under tag 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_55_")]
    public class Msg_10_55_ : IExtensible {
        private int _cj1 = default(int);

        private int _cj2 = default(int);

        private int _cj3 = default(int);

        /// <summary>
        /// Readonly like the other lists here. It is filled by appending in wire order, and it is
        /// never replaced, so references held by callers stay valid.
        /// </summary>
        private readonly List<MCJObj> _cJList = new List<MCJObj>();

        private IExtension extensionObject;

        public Msg_10_55_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"cj1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cj1 {
            get { return _cj1; }
            set { _cj1 = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"cj2", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cj2 {
            get { return _cj2; }
            set { _cj2 = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"cj3", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cj3 {
            get { return _cj3; }
            set { _cj3 = value; }
        }
        /// <summary>
        /// Each MCJObj is written as its own tag-4 entry, and reading keeps the order in which the
        /// entries arrive.
        /// </summary>
        [ProtoMember(4, Name = @"cJList", DataFormat = DataFormat.Default)]
        public List<MCJObj> cJList { get { return _cJList; } }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An int under tag 1 and a list of MFriendObj under tag 2. The list has the same name as in
    /// Msg_10_52_, but different element types and tags keep the two classes apart on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_56_")]
    public class Msg_10_56_ : IExtensible {
        private int _type = default(int);

        /// <summary>
        /// Readonly, so deserializing a second time into the same instance adds the new entries
        /// after the existing ones.
        /// </summary>
        private readonly List<MFriendObj> _onlines = new List<MFriendObj>();

        private IExtension extensionObject;

        public Msg_10_56_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, Name = @"onlines", DataFormat = DataFormat.Default)]
        public List<MFriendObj> onlines { get { return _onlines; } }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A repeated field under tag 1 and a single optional reference under tag 2. The source order
    /// of the properties does not matter; only the tag numbers do.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_57_")]
    public class Msg_10_57_ : IExtensible {
        /// <summary>
        /// Null by default. While it is null, tag 2 is omitted, and a reader that never sees tag 2
        /// leaves it null, so users must check for null before reaching into it.
        /// </summary>
        private MRoleFriendObj _roleFriend = null;

        private readonly List<MFriendObj> _friends = new List<MFriendObj>();

        private IExtension extensionObject;

        public Msg_10_57_() {
        }

        [ProtoMember(1, Name = @"friends", DataFormat = DataFormat.Default)]
        public List<MFriendObj> friends { get { return _friends; } }
        /// <summary>
        /// Attribute arguments accept a bare null ambiguously across the DefaultValue overloads.
        /// Casting to string picks one, and the resulting default is simply null for this object
        /// property.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"roleFriend", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public MRoleFriendObj roleFriend {
            get { return _roleFriend; }
            set { _roleFriend = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single int under tag 1. The layout is identical to Msg_10_58_, so bytes of either class
    /// read into the other unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_58")]
    public class Msg_10_58 : IExtensible {
        private int _index = default(int);

        private IExtension extensionObject;

        public Msg_10_58() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same layout as Msg_10_58; an index of zero is not written, and a reader that gets no tag 1
    /// sees zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_58_")]
    public class Msg_10_58_ : IExtensible {
        private int _index = default(int);

        private IExtension extensionObject;

        public Msg_10_58_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index {
            get { return _index; }
            set { _index = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single int under tag 1. Like the other single-int classes, it writes nothing when xid is
    /// zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_59")]
    public class Msg_10_59 : IExtensible {
        private int _xid = default(int);

        private IExtension extensionObject;

        public Msg_10_59() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"xid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int xid {
            get { return _xid; }
            set { _xid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// cj1 to cj3 use the same tags as the first three fields of Msg_10_55_. Bytes of Msg_10_55_
    /// read as this class therefore yield those three values, and the tag-4 entries go to the
    /// extension store.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_59_")]
    public class Msg_10_59_ : IExtensible {
        private int _cj1 = default(int);

        private int _cj2 = default(int);

        private int _cj3 = default(int);

        private IExtension extensionObject;

        public Msg_10_59_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"cj1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cj1 {
            get { return _cj1; }
            set { _cj1 = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"cj2", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cj2 {
            get { return _cj2; }
            set { _cj2 = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"cj3", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cj3 {
            get { return _cj3; }
            set { _cj3 = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single long under tag 1, laid out like Msg_10_47; zero is not written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_60")]
    public class Msg_10_60 : IExtensible {
        private long _uid = default(long);

        private IExtension extensionObject;

        public Msg_10_60() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid {
            get { return _uid; }
            set { _uid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A reference under tag 1 and a long under tag 2. Msg_10_60 puts uid at tag 1, so bytes of one
    /// class do not map uid correctly onto the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_60_")]
    public class Msg_10_60_ : IExtensible {
        /// <summary>
        /// Null until set or read. A missing tag 1 leaves it null, so readers must handle that
        /// case.
        /// </summary>
        private MRoleJiLuObj _jilu = null;

        private long _uid = default(long);

        private IExtension extensionObject;

        public Msg_10_60_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"jilu", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public MRoleJiLuObj jilu {
            get { return _jilu; }
            set { _jilu = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid {
            get { return _uid; }
            set { _uid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single long under tag 1, with the same layout as Msg_10_47 and Msg_10_60.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_62")]
    public class Msg_10_62 : IExtensible {
        private long _phone = default(long);

        private IExtension extensionObject;

        public Msg_10_62() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"phone", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long phone {
            get { return _phone; }
            set { _phone = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single int under tag 1. A state of zero writes no bytes, so zero and absent mean the same
    /// to the receiver.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_10_62_")]
    public class Msg_10_62_ : IExtensible {
        private int _state = default(int);

        private IExtension extensionObject;

        public Msg_10_62_() {
        }

        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state {
            get { return _state; }
            set { _state = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#endregion
