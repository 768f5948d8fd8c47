/*
 * Protobuf-net message describing one entry in a role list: a 64-bit uid, three strings and seven
 * 32-bit integers under tags 1 to 11. MRoomObj.roles and Msg_50_3_.role both carry lists of it, so
 * changing a tag or type here also changes the wire shape of those messages. Every member is
 * optional and starts at its default.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="MPlayObj")]
	public  class MPlayObj : IExtensible
	{
		/// <summary>
		/// A uid of zero equals the default, so it is never written, and the reading side cannot
		/// tell it apart from a missing uid.
		/// </summary>
		private long _uid;
		[ProtoMember(1, IsRequired = false, Name="uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return this._uid; }
			set { this._uid = value; }
		}
		
		/// <summary>
		/// Strings start as empty to match DefaultValue(""). An empty name is omitted from the
		/// wire, and a reader creating a fresh object then sees empty, not null.
		/// </summary>
		private string _name = string.Empty;
		[ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return this._name; }
			set { this._name = value; }
		}
		
		private int _sex;
		[ProtoMember(3, IsRequired = false, Name="sex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int sex
		{
			get { return this._sex; }
			set { this._sex = value; }
		}
		
		private int _head;
		[ProtoMember(4, IsRequired = false, Name="head", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int head
		{
			get { return this._head; }
			set { this._head = value; }
		}
		
		private int _index;
		[ProtoMember(5, IsRequired = false, Name="index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int index
		{
			get { return this._index; }
			set { this._index = value; }
		}
		
		private int _ready;
		[ProtoMember(6, IsRequired = false, Name="ready", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int ready
		{
			get { return this._ready; }
			set { this._ready = value; }
		}
		
		private int _huanLeDou;
		[ProtoMember(7, IsRequired = false, Name="huanLeDou", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int huanLeDou
		{
			get { return this._huanLeDou; }
			set { this._huanLeDou = value; }
		}
		
		private int _vipLevel;
		[ProtoMember(8, IsRequired = false, Name="vipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int vipLevel
		{
			get { return this._vipLevel; }
			set { this._vipLevel = value; }
		}
		
		private int _level;
		[ProtoMember(9, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int level
		{
			get { return this._level; }
			set { this._level = value; }
		}
		
		private string _familyName = string.Empty;
		[ProtoMember(10, IsRequired = false, Name="familyName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string familyName
		{
			get { return this._familyName; }
			set { this._familyName = value; }
		}
		
		private string _address = string.Empty;
		[ProtoMember(11, IsRequired = false, Name="address", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string address
		{
			get { return this._address; }
			set { this._address = value; }
		}
		
		
		#region IExtensible
		/// <summary>
		/// Holds fields whose tags this class does not declare, so re-serialising the object writes
		/// them back out. It is created only when GetExtensionObject is called with createIfMissing
		/// true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
