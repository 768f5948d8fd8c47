/*
 * Protobuf-net message pairing a string name at tag 1 with an int size at tag 2. Both are
 * optional, so an empty name and a zero size are left out, and a freshly decoded object shows them
 * as empty and zero.
 */
namespace game
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="MTextureDownObj")]
	public  class MTextureDownObj : IExtensible
	{
		private string _name = string.Empty;
		[ProtoMember(1, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return this._name; }
			set { this._name = value; }
		}
		
		private int _size;
		[ProtoMember(2, IsRequired = false, Name="size", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int size
		{
			get { return this._size; }
			set { this._size = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
