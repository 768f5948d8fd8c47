/*
 * Protobuf-net message holding only an int roomId at tag 1, written as a varint, where a negative
 * roomId costs ten bytes and zero costs none.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_13")]
	public  class Msg_50_13 : IExtensible
	{
		private int _roomId;
		[ProtoMember(1, IsRequired = false, Name="roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int roomId
		{
			get { return this._roomId; }
			set { this._roomId = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
