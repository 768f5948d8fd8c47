/*
 * Packs a room id, a player limit and a long-valued types field into a protobuf-net message. All
 * three are varints, and any that is 0 is omitted and reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Opens the create-room screen: room id, player limit and room types.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_82_")]
	public class Msg_10_82_ : IExtensible
	{
		public Msg_10_82_() {}
		
		private int _roomId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		private int _limitNum = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"limitNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int limitNum
		{
			get { return _limitNum; }
			set { _limitNum = value; }
		}
		/// <summary>
		/// types is a long, unlike the int fields, so it carries values above 2,147,483,647. Under
		/// TwosComplement a negative value still costs ten bytes on the wire.
		/// </summary>
		private long _types = default(long);
		[ProtoMember(3, IsRequired = false, Name=@"types", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long types
		{
			get { return _types; }
			set { _types = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
