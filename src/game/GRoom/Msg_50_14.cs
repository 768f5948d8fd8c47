/*
 * Protobuf-net message of a 64-bit uid at tag 1, gameType at tag 2 and roomId at tag 3. The same
 * three names appear in Msg_50_1 under tags 1, 4 and 2, so the tag, not the name, decides where
 * each value lands.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_14")]
	public  class Msg_50_14 : IExtensible
	{
		private long _uid;
		[ProtoMember(1, IsRequired = false, Name="uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return this._uid; }
			set { this._uid = value; }
		}
		
		private int _gameType;
		[ProtoMember(2, IsRequired = false, Name="gameType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int gameType
		{
			get { return this._gameType; }
			set { this._gameType = value; }
		}
		
		private int _roomId;
		[ProtoMember(3, IsRequired = false, Name="roomId", DataFormat = DataFormat.TwosComplement)]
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
