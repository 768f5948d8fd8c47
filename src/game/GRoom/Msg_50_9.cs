/*
 * Protobuf-net message with one optional int qiyueGold at tag 1, matching Msg_50_9_ in layout;
 * MRoomObj also has a qiyueGold, but there it is a separate field at tag 8.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_9")]
	public  class Msg_50_9 : IExtensible
	{
		private int _qiyueGold;
		[ProtoMember(1, IsRequired = false, Name="qiyueGold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int qiyueGold
		{
			get { return this._qiyueGold; }
			set { this._qiyueGold = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
