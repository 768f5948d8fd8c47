/*
 * Holds one pair of players in thirteen optional fields: uid1 and uid2 as long varints, name1 and
 * name2 as strings, per-partner sex, head and vipLevel ints, and shared value, index and starNum
 * ints. Suffix 1 marks the first partner and suffix 2 the second, though the tags interleave:
 * partner 1's looks sit at tags 5 to 7 and partner 2's at 8 to 10. Every field falls back to 0 or
 * empty when absent, so an all-default record serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Couple-ranking entry: both partners' identity and looks, score, 1-based rank and star count.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MQianShouTopObj")]
	public class MQianShouTopObj : IExtensible
	{
		public MQianShouTopObj() {}
		
		/// <summary>
		/// Both uids are longs. A uid of 0 is omitted and reads back as 0, the same as a record
		/// where it was never set.
		/// </summary>
		private long _uid1 = default(long);
		[ProtoMember(1, IsRequired = false, Name=@"uid1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid1
		{
			get { return _uid1; }
			set { _uid1 = value; }
		}
		private long _uid2 = default(long);
		[ProtoMember(2, IsRequired = false, Name=@"uid2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid2
		{
			get { return _uid2; }
			set { _uid2 = value; }
		}
		private string _name1 = "";
		[ProtoMember(3, IsRequired = false, Name=@"name1", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name1
		{
			get { return _name1; }
			set { _name1 = value; }
		}
		private string _name2 = "";
		[ProtoMember(4, IsRequired = false, Name=@"name2", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name2
		{
			get { return _name2; }
			set { _name2 = value; }
		}
		private int _sex1 = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"sex1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex1
		{
			get { return _sex1; }
			set { _sex1 = value; }
		}
		private int _head1 = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"head1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int head1
		{
			get { return _head1; }
			set { _head1 = value; }
		}
		private int _vipLevel1 = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"vipLevel1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel1
		{
			get { return _vipLevel1; }
			set { _vipLevel1 = value; }
		}
		private int _sex2 = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"sex2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sex2
		{
			get { return _sex2; }
			set { _sex2 = value; }
		}
		private int _head2 = default(int);
		[ProtoMember(9, IsRequired = false, Name=@"head2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int head2
		{
			get { return _head2; }
			set { _head2 = value; }
		}
		private int _vipLevel2 = default(int);
		[ProtoMember(10, IsRequired = false, Name=@"vipLevel2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipLevel2
		{
			get { return _vipLevel2; }
			set { _vipLevel2 = value; }
		}
		/// <summary>
		/// value is the pair's score: one int shared by both partners, not one per partner.
		/// </summary>
		private int _value = default(int);
		[ProtoMember(11, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		/// <summary>
		/// index is 1-based, so the top pair carries 1 and the fifth pair 5. An index of 0 cannot
		/// be a valid rank and is what an absent field reads as.
		/// </summary>
		private int _index = default(int);
		[ProtoMember(12, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		/// <summary>
		/// starNum is a plain int with no bound in this type, and 0 is not written.
		/// </summary>
		private int _starNum = default(int);
		[ProtoMember(13, IsRequired = false, Name=@"starNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int starNum
		{
			get { return _starNum; }
			set { _starNum = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
