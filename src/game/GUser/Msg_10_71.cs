/*
 * Request with one varint field, the id of the joke to like. An id of 0 is omitted and reads as 0,
 * the same as an unset field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request to like the joke with this id.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_71")]
	public class Msg_10_71 : IExtensible
	{
		public Msg_10_71() {}
		
		private int _id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
