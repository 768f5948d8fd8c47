/*
 * Request with a single varint naming the platform on which the rating was given. A plamId of 0 is
 * omitted and decodes as 0, the same as an unset field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request reporting a rating on the given platform.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_73")]
	public class Msg_10_73 : IExtensible
	{
		public Msg_10_73() {}
		
		private int _plamId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"plamId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int plamId
		{
			get { return _plamId; }
			set { _plamId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
