/*
 * Protobuf-net message of five optional integers: a 64-bit uid at tag 1, then roomId, type,
 * gameType and createTypes at tags 2 to 5. Msg_50_14 uses the names uid, gameType and roomId at
 * tags 1 to 3, so bytes of one class would decode into the wrong members of the other.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_1")]
	public  class Msg_50_1 : IExtensible
	{
		/// <summary>
		/// Zero is the default for every member here, so a message whose members are all zero
		/// serialises to an empty byte sequence.
		/// </summary>
		private long _uid;
		[ProtoMember(1, IsRequired = false, Name="uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return this._uid; }
			set { this._uid = value; }
		}
		
		private int _roomId;
		[ProtoMember(2, IsRequired = false, Name="roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int roomId
		{
			get { return this._roomId; }
			set { this._roomId = value; }
		}
		
		private int _type;
		[ProtoMember(3, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int type
		{
			get { return this._type; }
			set { this._type = value; }
		}
		
		private int _gameType;
		[ProtoMember(4, IsRequired = false, Name="gameType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int gameType
		{
			get { return this._gameType; }
			set { this._gameType = value; }
		}
		
		private int _createTypes;
		[ProtoMember(5, IsRequired = false, Name="createTypes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int createTypes
		{
			get { return this._createTypes; }
			set { this._createTypes = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
