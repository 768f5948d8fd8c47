/*
 * Describes one player as eight optional protobuf-net fields: name as a string under tag 1, then
 * uid, level, state, sex, head, vipLevel and gxstate as varints under tags 2 to 8. Every field
 * falls back to its initializer when absent, so a bare entry reads as an empty name with all
 * numbers 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Friend / online-player entry: identity, level, game state, looks and relation (gxstate 1 friend, 2 family).
	/// </summary>
	[Serializable, ProtoContract(Name=@"MFriendObj")]
	public class MFriendObj : IExtensible
	{
		public MFriendObj() {}
		
		/// <summary>
		/// name travels as a length-prefixed UTF-8 string, and an empty name is not sent.
		/// </summary>
		private string _name = "";
		[ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// uid is the only long here, and the int fields stop at 2,147,483,647, so they cannot hold
		/// values of its range.
		/// </summary>
		private long _uid = default(long);
		[ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private int _level = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _state = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int _sex = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"sex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private int _head = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"head", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int head
		{
			get { return _head; }
			set { _head = value; }
		}
		private int _vipLevel = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"vipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		/// <summary>
		/// gxstate 0 is the default and is never written, so an entry with no relation arrives
		/// without tag 8. Values 1 and 2 each take one byte.
		/// </summary>
		private int _gxstate = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"gxstate", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gxstate
		{
			get { return _gxstate; }
			set { _gxstate = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
