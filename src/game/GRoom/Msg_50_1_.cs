/*
 * Protobuf-net message of three optional 32-bit integers, bShowLaHei, bAutoFind and changId, at
 * tags 1 to 3, each omitted from the wire when zero.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="Msg_50_1_")]
	public  class Msg_50_1_ : IExtensible
	{
		/// <summary>
		/// bShowLaHei and bAutoFind are ints, not bools, so values other than 0 and 1 pass through
		/// unchanged; zero is the default and is not written.
		/// </summary>
		private int _bShowLaHei;
		[ProtoMember(1, IsRequired = false, Name="bShowLaHei", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int bShowLaHei
		{
			get { return this._bShowLaHei; }
			set { this._bShowLaHei = value; }
		}
		
		private int _bAutoFind;
		[ProtoMember(2, IsRequired = false, Name="bAutoFind", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int bAutoFind
		{
			get { return this._bAutoFind; }
			set { this._bAutoFind = value; }
		}
		
		private int _changId;
		[ProtoMember(3, IsRequired = false, Name="changId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int changId
		{
			get { return this._changId; }
			set { this._changId = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
