/*
 * Request with one varint field naming the game area whose description is wanted. A gametype of 0
 * is omitted and reads back as 0 on the server. Unknown fields are preserved in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request for the description of a game area (gametype).
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_63")]
	public class Msg_10_63 : IExtensible
	{
		public Msg_10_63() {}
		
		private int _gametype = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"gametype", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gametype
		{
			get { return _gametype; }
			set { _gametype = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
