/*
 * Protobuf-net message with one optional int type at tag 1; its layout matches Msg_50_10 field for
 * field, so bytes written by either class decode into the other.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_10_")]
	public  class Msg_50_10_ : IExtensible
	{
		private int _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int type
		{
			get { return this._type; }
			set { this._type = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
