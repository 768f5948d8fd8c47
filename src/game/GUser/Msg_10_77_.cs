/*
 * Carries the logic-server login details as a protobuf-net contract with six optional fields under
 * tags 1 to 6. Each property only reads and writes its backing field. The serializer walks the
 * tags and skips any value equal to its DefaultValue. On read, absent fields keep their
 * initializers, so strings come back empty and ints as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Where and how to log into the logic server: tip, room id, url, type, game type and creation types.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_77_")]
	public class Msg_10_77_ : IExtensible
	{
		public Msg_10_77_() {}
		
		private string _tell = "";
		/// <summary>
		/// Tag numbers, not property names, identify fields on the wire, so changing one breaks
		/// peers built with the old tag. The Name text only shows up in generated schema.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		private int _roomId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		private string _url = "";
		[ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		private int _type = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _gameType = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"gameType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gameType
		{
			get { return _gameType; }
			set { _gameType = value; }
		}
		private int _createTypes = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"createTypes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int createTypes
		{
			get { return _createTypes; }
			set { _createTypes = value; }
		}
		/// <summary>
		/// Holds fields with unknown tags, so extra data from a newer sender survives a read and a
		/// re-write.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
