/*
 * Echoes the requested type under tag 1 and carries MTopObj entries as repeated tag 2. Each entry
 * is a length-prefixed sub-message appended in wire order to the read-only list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Trophy record: type and ranking entries.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_89_")]
	public class Msg_10_89_ : IExtensible
	{
		public Msg_10_89_() {}
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// List order is wire order, because the serializer does not sort entries by their index
		/// field. The list is empty, never null, when no entries arrive.
		/// </summary>
		private readonly List<MTopObj> _list = new List<MTopObj>();
		[ProtoMember(2, Name=@"list", DataFormat = DataFormat.Default)]
		public List<MTopObj> list
		{
			get { return _list; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
