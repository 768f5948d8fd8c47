/*
 * Returns MPiFuObj entries as repeated tag 1. The list is created with the object and filled by
 * appending on read, so with no entries it stays empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Skin list.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_87_")]
	public class Msg_10_87_ : IExtensible
	{
		public Msg_10_87_() {}
		
		private readonly List<MPiFuObj> _pifuList = new List<MPiFuObj>();
		[ProtoMember(1, Name=@"pifuList", DataFormat = DataFormat.Default)]
		public List<MPiFuObj> pifuList
		{
			get { return _pifuList; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
