/*
 * Sends a pifu id and a type in two varint fields under tags 1 and 2. With type 0 the type field
 * matches its default and is omitted, so the receiver sees only tag 1 and reads type as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request to buy (type 1) or equip (type 0) a skin.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_86")]
	public class Msg_10_86 : IExtensible
	{
		public Msg_10_86() {}
		
		private int _pifu = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"pifu", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pifu
		{
			get { return _pifu; }
			set { _pifu = value; }
		}
		private int _type = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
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
