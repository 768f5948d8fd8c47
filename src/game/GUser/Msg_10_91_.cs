/*
 * Delivers MTextureDownObj entries under repeated tag 1 into a read-only list made with the
 * object. Each entry is appended in wire order, and the list is empty, not null, when none arrive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Textures to download.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_91_")]
	public class Msg_10_91_ : IExtensible
	{
		public Msg_10_91_() {}
		
		private readonly List<MTextureDownObj> _list = new List<MTextureDownObj>();
		[ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
		public List<MTextureDownObj> list
		{
			get { return _list; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
