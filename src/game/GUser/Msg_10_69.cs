/*
 * Request with one varint field, the uid of the role to delete. Zero is omitted on the wire, so an
 * unset uid and uid 0 look the same to the server.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request to delete a role of the account.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_69")]
	public class Msg_10_69 : IExtensible
	{
		public Msg_10_69() {}
		
		private long _uid = default(long);
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
