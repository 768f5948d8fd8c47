/*
 * Carries one type flag and four int counters under tags 1 to 5, all varints. A counter of 0
 * equals its DefaultValue and is left out, and an absent counter reads back as 0. After a read,
 * therefore, an unsent counter and a zero counter hold the same value, whatever the type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Menu badge counts (type 1 = partial update).
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_90_")]
	public class Msg_10_90_ : IExtensible
	{
		public Msg_10_90_() {}
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Counters are plain ints with no range check here. A negative count would be written as a
		/// ten-byte varint.
		/// </summary>
		private int _gameMoreTipsNum = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"gameMoreTipsNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gameMoreTipsNum
		{
			get { return _gameMoreTipsNum; }
			set { _gameMoreTipsNum = value; }
		}
		private int _xhTipsNum = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"xhTipsNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int xhTipsNum
		{
			get { return _xhTipsNum; }
			set { _xhTipsNum = value; }
		}
		private int _hdTipsNum = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"hdTipsNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hdTipsNum
		{
			get { return _hdTipsNum; }
			set { _hdTipsNum = value; }
		}
		private int _quTipsNum = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"quTipsNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int quTipsNum
		{
			get { return _quTipsNum; }
			set { _quTipsNum = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
