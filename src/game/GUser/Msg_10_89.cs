/*
 * Asks for one record by a single int type under tag 1. A type of 0 equals the default, so the
 * message is sent empty and the reader still gets 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request for the trophy record of a type.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_89")]
	public class Msg_10_89 : IExtensible
	{
		public Msg_10_89() {}
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
