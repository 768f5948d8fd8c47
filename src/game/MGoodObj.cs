/*
 * Lists one store item as nine optional protobuf-net fields: id, price, type, num, mtype and
 * zhekou as int varints, and name, info and img as strings. Any field left at its default, 0 or
 * empty, is not written and reads back as that default, so an item with price 0 and an item whose
 * price was never set look alike.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Store item: id, name, price in fen, description, type (3 = paid), amount granted, discount and sprite.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MGoodObj")]
	public class MGoodObj : IExtensible
	{
		public MGoodObj() {}
		
		private int _id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// price counts fen as an int: 600 means 6.00 yuan, found by dividing by 100. The largest
		/// int allows about 21,474,836 yuan.
		/// </summary>
		private int _price = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		private string _info = "";
		[ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// type 3 marks a paid item. Any other value is not that case, including an absent type,
		/// which reads as 0.
		/// </summary>
		private int _type = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _num = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _mtype = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"mtype", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mtype
		{
			get { return _mtype; }
			set { _mtype = value; }
		}
		/// <summary>
		/// zhekou is stored as a bare int, and this type fixes no scale for it.
		/// </summary>
		private int _zhekou = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"zhekou", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int zhekou
		{
			get { return _zhekou; }
			set { _zhekou = value; }
		}
		private string _img = "";
		[ProtoMember(9, IsRequired = false, Name=@"img", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string img
		{
			get { return _img; }
			set { _img = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
