/*
 * Reply to the joke request: a repeated field of joke objects, the issue number qi, a text and a
 * repeated field of liked ids. Both lists are getter-only and appended to on decode, so they are
 * empty rather than null when the server sends none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Jokes (or like list) with the issue number, a text and the liked ids.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_70_")]
	public class Msg_10_70_ : IExtensible
	{
		public Msg_10_70_() {}
		
		private readonly List<MXiaoHuaObj> _xiaoHuas = new List<MXiaoHuaObj>();
		[ProtoMember(1, Name=@"xiaoHuas", DataFormat = DataFormat.Default)]
		public List<MXiaoHuaObj> xiaoHuas
		{
			get { return _xiaoHuas; }
		}
		
		private int _qi = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"qi", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int qi
		{
			get { return _qi; }
			set { _qi = value; }
		}
		private string _tell = "";
		[ProtoMember(3, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		/// <summary>
		/// A joke counts as liked when its id appears here. The ids are written unpacked, one
		/// varint entry per id under field 4.
		/// </summary>
		private readonly List<int> _zhanList = new List<int>();
		[ProtoMember(4, Name=@"zhanList", DataFormat = DataFormat.TwosComplement)]
		public List<int> zhanList
		{
			get { return _zhanList; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
