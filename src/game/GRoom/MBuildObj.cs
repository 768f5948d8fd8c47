/*
 * Protobuf-net message with a string, two 64-bit integers and three 32-bit integers under tags 1
 * to 6; Msg_50_2_ nests it as its build field. Every member is optional with a zero or empty
 * default. Protobuf-net skips writing any member whose value equals that default, and a reader
 * that finds the field missing keeps the initial value, which is the same.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="MBuildObj")]
	public  class MBuildObj : IExtensible
	{
		private string _buildName = string.Empty;
		[ProtoMember(1, IsRequired = false, Name="buildName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string buildName
		{
			get { return this._buildName; }
			set { this._buildName = value; }
		}
		
		private long _buildUid;
		/// <summary>
		/// TwosComplement writes a plain varint: a non-negative value takes only the bytes it
		/// needs, while a negative value always takes ten bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="buildUid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long buildUid
		{
			get { return this._buildUid; }
			set { this._buildUid = value; }
		}
		
		private int _lenNum;
		[ProtoMember(3, IsRequired = false, Name="lenNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lenNum
		{
			get { return this._lenNum; }
			set { this._lenNum = value; }
		}
		
		private int _lenTime;
		[ProtoMember(4, IsRequired = false, Name="lenTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lenTime
		{
			get { return this._lenTime; }
			set { this._lenTime = value; }
		}
		
		private int _roomNO;
		[ProtoMember(5, IsRequired = false, Name="roomNO", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int roomNO
		{
			get { return this._roomNO; }
			set { this._roomNO = value; }
		}
		
		private long _endTime;
		[ProtoMember(6, IsRequired = false, Name="endTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long endTime
		{
			get { return this._endTime; }
			set { this._endTime = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
