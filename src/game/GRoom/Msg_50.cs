/*
 * Declares protobuf-net message contracts for the game.GRoom namespace. They are plain data
 * holders whose properties map to numbered wire fields, with no logic beyond get and set. Scalars
 * are varint-encoded. Optional members equal to their default are left off the wire, so a reader
 * sees 0, an empty string or null for anything not sent. Every class keeps an extension object, so
 * fields it does not declare survive a read followed by a write. Several classes have an identical
 * shape, so the bytes alone do not say which class should decode them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GRoom
{
	/// <summary>
	/// Only the ProtoMember tag numbers identify fields on the wire, and the contract Name is not
	/// written to the stream. Renaming a property is harmless, but changing a number breaks
	/// compatibility with peers built against the old number.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_50_15_")]
	public class Msg_50_15_ : IExtensible
	{
		/// <summary>
		/// protobuf-net needs a public parameterless constructor to create an instance before it
		/// fills in fields during deserialisation.
		/// </summary>
		public Msg_50_15_() {}
		
		private MRoomObj _room = null;
		/// <summary>
		/// A null room equals the DefaultValue, so it is not written; a reader that receives no
		/// field 1 keeps its own null initializer.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"room", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MRoomObj room
		{
			get { return _room; }
			set { _room = value; }
		}
		/// <summary>
		/// The list is get-only and initialised, so protobuf-net always has a list to add decoded
		/// items into. Decoding into an instance that already holds items appends to them rather
		/// than replacing them. An empty list writes nothing.
		/// </summary>
		private readonly List<MChuPaiObj> _chus = new List<MChuPaiObj>();
		[ProtoMember(2, Name=@"chus", DataFormat = DataFormat.Default)]
		public List<MChuPaiObj> chus
		{
			get { return _chus; }
		}
		
		private readonly List<int> _mycards = new List<int>();
		/// <summary>
		/// These repeated ints are not packed, so each element carries its own tag. With
		/// TwosComplement a 5 takes one byte after the tag, while -1 is sign-extended to 64 bits
		/// and takes ten bytes.
		/// </summary>
		[ProtoMember(3, Name=@"mycards", DataFormat = DataFormat.TwosComplement)]
		public List<int> mycards
		{
			get { return _mycards; }
		}
		
		private readonly List<int> _hasChuCards = new List<int>();
		[ProtoMember(4, Name=@"hasChuCards", DataFormat = DataFormat.TwosComplement)]
		public List<int> hasChuCards
		{
			get { return _hasChuCards; }
		}
		
		private MBuildObj _build = null;
		[ProtoMember(5, IsRequired = false, Name=@"build", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MBuildObj build
		{
			get { return _build; }
			set { _build = value; }
		}
		private readonly List<int> _tisCards = new List<int>();
		[ProtoMember(6, Name=@"tisCards", DataFormat = DataFormat.TwosComplement)]
		public List<int> tisCards
		{
			get { return _tisCards; }
		}
		
		private readonly List<int> _needCards = new List<int>();
		[ProtoMember(7, Name=@"needCards", DataFormat = DataFormat.TwosComplement)]
		public List<int> needCards
		{
			get { return _needCards; }
		}
		
		/// <summary>
		/// The initializer and DefaultValue must agree. protobuf-net omits the field when it equals
		/// 0, and the receiver then shows 0 only because its own initializer is 0.
		/// </summary>
		private int _needPaiXing = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"needPaiXing", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int needPaiXing
		{
			get { return _needPaiXing; }
			set { _needPaiXing = value; }
		}
		/// <summary>
		/// Holds data for field numbers this class does not declare, and that data is written back
		/// out when the instance is serialised again.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// The field is passed by ref so the helper can store a lazily created extension object
		/// here; nothing is allocated unless createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// Carries four optional fields; an instance with an empty tips and all three ints at 0 encodes
  /// to zero bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_50_18_")]
	public class Msg_50_18_ : IExtensible
	{
		public Msg_50_18_() {}
		
		private string _tips = "";
		[ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private int _num = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _type = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _maxWaitTime = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"maxWaitTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxWaitTime
		{
			get { return _maxWaitTime; }
			set { _maxWaitTime = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// Msg_50_19 and Msg_50_19_ both hold only an int at tag 1, so their encoded bytes are identical,
  /// and the receiver must know from context which one it is reading.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_50_19")]
	public class Msg_50_19 : IExtensible
	{
		public Msg_50_19() {}
		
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
	
  [Serializable, ProtoContract(Name=@"Msg_50_19_")]
	public class Msg_50_19_ : IExtensible
	{
		public Msg_50_19_() {}
		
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
	
  /// <summary>
  /// Same wire shape as Msg_50_20_ below, a single int at tag 1; setting pifu to 0 produces an
  /// empty message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_50_20")]
	public class Msg_50_20 : IExtensible
	{
		public Msg_50_20() {}
		
		private int _pifu = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"pifu", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pifu
		{
			get { return _pifu; }
			set { _pifu = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  [Serializable, ProtoContract(Name=@"Msg_50_20_")]
	public class Msg_50_20_ : IExtensible
	{
		public Msg_50_20_() {}
		
		private int _pifu = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"pifu", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pifu
		{
			get { return _pifu; }
			set { _pifu = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  [Serializable, ProtoContract(Name=@"Msg_50_21_")]
	public class Msg_50_21_ : IExtensible
	{
		public Msg_50_21_() {}
		
		private string _tips = "";
		[ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// url is a length-delimited string at tag 1 and roomId a varint at tag 2; either one may be
  /// absent independently of the other.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_50_22_")]
	public class Msg_50_22_ : IExtensible
	{
		public Msg_50_22_() {}
		
		private string _url = "";
		[ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		private int _roomId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  /// <summary>
  /// When build is null, nothing is written and the whole message encodes to zero bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_50_23_")]
	public class Msg_50_23_ : IExtensible
	{
		public Msg_50_23_() {}
		
		private MBuildObj _build = null;
		[ProtoMember(1, IsRequired = false, Name=@"build", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MBuildObj build
		{
			get { return _build; }
			set { _build = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
