/*
 * Holds one joke in three optional fields: zhan and id as int varints under tags 1 and 2, and
 * content as a string under tag 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Joke item: like count (zhan), id used to like it and the joke text.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MXiaoHuaObj")]
	public class MXiaoHuaObj : IExtensible
	{
		public MXiaoHuaObj() {}
		
		private int _zhan = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"zhan", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int zhan
		{
			get { return _zhan; }
			set { _zhan = value; }
		}
		/// <summary>
		/// id is the key sent back to like this item. An id of 0 is not written and reads back as
		/// 0, so it cannot be told apart from an id that was never sent.
		/// </summary>
		private int _id = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _content = "";
		[ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
