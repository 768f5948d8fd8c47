/*
 * Protobuf-net message with a single optional int type at tag 1, written as a varint and omitted
 * when zero, which leaves the serialised message empty.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_10")]
	public  class Msg_50_10 : IExtensible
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
