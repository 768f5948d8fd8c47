/*
 * Request to move to a room server, carrying three varints under fields 1 to 3: the kind of
 * request, the room id and the creation types. Each is left off the wire when zero, so a request
 * with only a type set sends just field 1, and the server reads roomId and createTypes as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request to go to a (shared) room server: type, room id and creation types.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_77")]
	public class Msg_10_77 : IExtensible
	{
		public Msg_10_77() {}
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _roomId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		private int _createTypes = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"createTypes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int createTypes
		{
			get { return _createTypes; }
			set { _createTypes = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
