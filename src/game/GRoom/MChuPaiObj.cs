/*
 * Protobuf-net message that pairs a 64-bit uid and an int lenTime with a repeated list of int
 * cards under tag 2.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="MChuPaiObj")]
	public  class MChuPaiObj : IExtensible
	{
		private long _uid;
		[ProtoMember(1, IsRequired = false, Name="uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return this._uid; }
			set { this._uid = value; }
		}
		
		/// <summary>
		/// The list is readonly and getter-only, so callers fill the existing list. Protobuf-net
		/// adds decoded items to it, and merging into a used instance appends rather than replaces.
		/// With no IsPacked set, each card is written as its own tag-2 varint.
		/// </summary>
		private readonly List<int> _cards = new List<int>();
		[ProtoMember(2, Name="cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get { return this._cards; }
		}
		
		private int _lenTime;
		[ProtoMember(3, IsRequired = false, Name="lenTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lenTime
		{
			get { return this._lenTime; }
			set { this._lenTime = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
