/*
 * Sends a phone number as a long varint under tag 1. A long is needed because an 11-digit number
 * exceeds int's 2,147,483,647, and a value of 0 is not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request to bind the account to a phone number.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_88")]
	public class Msg_10_88 : IExtensible
	{
		public Msg_10_88() {}
		
		private long _phone = default(long);
		[ProtoMember(1, IsRequired = false, Name=@"phone", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long phone
		{
			get { return _phone; }
			set { _phone = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
