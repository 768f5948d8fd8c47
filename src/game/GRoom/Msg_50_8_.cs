/*
 * Protobuf-net message with one optional int site at tag 1; zero is its default and is omitted
 * when written, so it reads back as zero.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_8_")]
	public  class Msg_50_8_ : IExtensible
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
