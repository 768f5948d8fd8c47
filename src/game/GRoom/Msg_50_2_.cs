/*
 * Protobuf-net message that combines an int type at tag 1 and an int pifu at tag 3 with two
 * optional nested messages: an MRoomObj at tag 2 and an MBuildObj at tag 4, each written
 * length-prefixed.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_2_")]
	public  class Msg_50_2_ : IExtensible
	{
		private int _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int type
		{
			get { return this._type; }
			set { this._type = value; }
		}
		
		/// <summary>
		/// Null by default and left off the wire when null, so a reader must check room and build
		/// for null before use. A present but all-default MRoomObj is still written, as an empty
		/// nested entry.
		/// </summary>
		private MRoomObj _room;
		[ProtoMember(2, IsRequired = false, Name="room", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MRoomObj room
		{
			get { return this._room; }
			set { this._room = value; }
		}
		
		private int _pifu;
		[ProtoMember(3, IsRequired = false, Name="pifu", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int pifu
		{
			get { return this._pifu; }
			set { this._pifu = value; }
		}
		
		private MBuildObj _build;
		[ProtoMember(4, IsRequired = false, Name="build", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MBuildObj build
		{
			get { return this._build; }
			set { this._build = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
