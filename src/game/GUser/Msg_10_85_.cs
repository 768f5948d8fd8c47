/*
 * Answers Msg_10_85 with three scalars under tags 1 to 3: version, myJiFen and myZan. Two optional
 * MQianShouTopObj records follow under tags 4 and 5, and a repeated list of them under tag 6.
 * Nested records are written as length-prefixed sub-messages and stay null when absent, so readers
 * must check other and qianshou before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Couple data: version, my points and likes, the partner and my couple records and the ranking.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_85_")]
	public class Msg_10_85_ : IExtensible
	{
		public Msg_10_85_() {}
		
		private int _version = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private int _myJiFen = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"myJiFen", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myJiFen
		{
			get { return _myJiFen; }
			set { _myJiFen = value; }
		}
		private int _myZan = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"myZan", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myZan
		{
			get { return _myZan; }
			set { _myZan = value; }
		}
		private MQianShouTopObj _other = null;
		[ProtoMember(4, IsRequired = false, Name=@"other", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MQianShouTopObj other
		{
			get { return _other; }
			set { _other = value; }
		}
		private MQianShouTopObj _qianshou = null;
		[ProtoMember(5, IsRequired = false, Name=@"qianshou", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MQianShouTopObj qianshou
		{
			get { return _qianshou; }
			set { _qianshou = value; }
		}
		/// <summary>
		/// Read-only and created once with the object. Deserialization appends entries to this
		/// list, so it is never null, and an empty ranking leaves it with zero items. Merging into
		/// an instance that already holds entries appends after them.
		/// </summary>
		private readonly List<MQianShouTopObj> _tops = new List<MQianShouTopObj>();
		[ProtoMember(6, Name=@"tops", DataFormat = DataFormat.Default)]
		public List<MQianShouTopObj> tops
		{
			get { return _tops; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
