/*
 * Protobuf-net message with one optional int site at tag 1, laid out the same as Msg_50_8_, so
 * either class can parse bytes written by the other.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_8")]
	public  class Msg_50_8 : IExtensible
	{
		private int _site;
		[ProtoMember(1, IsRequired = false, Name="site", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int site
		{
			get { return this._site; }
			set { this._site = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
