/*
 * Holds one ranking row as eight optional protobuf-net fields: uid as a long varint, index, value,
 * sex, head and viplevel as ints, and name and familyName as strings. Absent fields read as 0 or
 * empty, so after a read a row with no family shows familyName as an empty string, not null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Ranking entry: player, 1-based rank (index), score (value), looks and family name.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MTopObj")]
	public class MTopObj : IExtensible
	{
		public MTopObj() {}
		
		private long _uid = default(long);
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// index is 1-based: the top row carries 1 and the tenth carries 10. An absent index reads
		/// as 0, which is not a valid rank.
		/// </summary>
		private int _index = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private int _value = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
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
		/// <summary>
		/// viplevel is spelled with a lower-case l here, unlike vipLevel in MFriendObj and
		/// MQianShouTopObj. Each type uses its own Name text, and only the tag matters on the wire.
		/// </summary>
		private int _viplevel = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"viplevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int viplevel
		{
			get { return _viplevel; }
			set { _viplevel = value; }
		}
		private string _familyName = "";
		[ProtoMember(8, IsRequired = false, Name=@"familyName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string familyName
		{
			get { return _familyName; }
			set { _familyName = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
