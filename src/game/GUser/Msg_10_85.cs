/*
 * Wraps one version number under tag 1. A version of 0 matches the DefaultValue and is not
 * written, so the full-data request goes out as an empty message and still reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request for the couple data newer than this version (0 = full).
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_85")]
	public class Msg_10_85 : IExtensible
	{
		public Msg_10_85() {}
		
		private int _version = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
