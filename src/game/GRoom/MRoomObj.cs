/*
 * Protobuf-net message holding a room snapshot: an int roomId, a repeated list of MPlayObj under
 * tag 2, a 64-bit curChuUid and seven more 32-bit integers through tag 10. It is sent nested as
 * the room field of Msg_50_2_. All scalars default to zero and are left off the wire at that
 * value, so a receiver cannot tell an explicit zero from an absent field.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="MRoomObj")]
	public  class MRoomObj : IExtensible
	{
		private int _roomId;
		[ProtoMember(1, IsRequired = false, Name="roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int roomId
		{
			get { return this._roomId; }
			set { this._roomId = value; }
		}
		
		/// <summary>
		/// Each MPlayObj is written as a separate length-prefixed tag-2 entry in list order and
		/// read back in that order. The list is readonly, so decoding adds to the existing instance
		/// instead of assigning a new one.
		/// </summary>
		private readonly List<MPlayObj> _roles = new List<MPlayObj>();
		[ProtoMember(2, Name="roles", DataFormat = DataFormat.Default)]
		public List<MPlayObj> roles
		{
			get { return this._roles; }
		}
		
		private long _curChuUid;
		[ProtoMember(3, IsRequired = false, Name="curChuUid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long curChuUid
		{
			get { return this._curChuUid; }
			set { this._curChuUid = value; }
		}
		
		private int _curChuLenTime;
		[ProtoMember(4, IsRequired = false, Name="curChuLenTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int curChuLenTime
		{
			get { return this._curChuLenTime; }
			set { this._curChuLenTime = value; }
		}
		
		private int _state;
		[ProtoMember(5, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int state
		{
			get { return this._state; }
			set { this._state = value; }
		}
		
		private int _gameState;
		[ProtoMember(6, IsRequired = false, Name="gameState", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int gameState
		{
			get { return this._gameState; }
			set { this._gameState = value; }
		}
		
		private int _gameType;
		[ProtoMember(7, IsRequired = false, Name="gameType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int gameType
		{
			get { return this._gameType; }
			set { this._gameType = value; }
		}
		
		private int _qiyueGold;
		[ProtoMember(8, IsRequired = false, Name="qiyueGold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int qiyueGold
		{
			get { return this._qiyueGold; }
			set { this._qiyueGold = value; }
		}
		
		private int _pifu;
		[ProtoMember(9, IsRequired = false, Name="pifu", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int pifu
		{
			get { return this._pifu; }
			set { this._pifu = value; }
		}
		
		/// <summary>
		/// Tag 10 is the highest used here; a reader built from this class keeps any higher,
		/// unknown tag in its extension object instead of failing.
		/// </summary>
		private int _maxCardNum;
		[ProtoMember(10, IsRequired = false, Name="maxCardNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int maxCardNum
		{
			get { return this._maxCardNum; }
			set { this._maxCardNum = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
