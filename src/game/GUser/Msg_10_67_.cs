/*
 * Reply listing the account's roles under repeated field 1. The list is getter-only, so decoding
 * appends into it, and an account with no roles yields an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// List of the account's roles to switch between.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_67_")]
	public class Msg_10_67_ : IExtensible
	{
		public Msg_10_67_() {}
		
		private readonly List<MChangeRoleObj> _roles = new List<MChangeRoleObj>();
		[ProtoMember(1, Name=@"roles", DataFormat = DataFormat.Default)]
		public List<MChangeRoleObj> roles
		{
			get { return _roles; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
