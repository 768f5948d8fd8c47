/*
 * Protobuf-net message holding one optional int type at tag 1; a value of zero is skipped on
 * write, and a reader then keeps the field's initial zero.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_12_")]
	public  class Msg_50_12_ : IExtensible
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
