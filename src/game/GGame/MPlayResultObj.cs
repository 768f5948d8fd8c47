/*
 * Describes one player's outcome within a hand result; a list of these is carried by the
 * hand-result reply. Eight fields map to protobuf field numbers 1 to 8, with the integers encoded
 * as varints and the extra text as a string. Every scalar left at zero or empty is skipped on the
 * wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.GGame
{
	/// <summary>
	/// One player's hand result: currency and amount won or lost, flags, cards left, points, record flags and extra text.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MPlayResultObj")]
	public class MPlayResultObj : IExtensible
	{
		public MPlayResultObj() {}
		
		private int _addType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"addType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int addType
		{
			get { return _addType; }
			set { _addType = value; }
		}
		private int _addDou = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"addDou", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int addDou
		{
			get { return _addDou; }
			set { _addDou = value; }
		}
		private int _showThings = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"showThings", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int showThings
		{
			get { return _showThings; }
			set { _showThings = value; }
		}
		/// <summary>
		/// Matches the entry to a player; comparing it with the enclosing reply's winUid picks out
		/// the winner's row.
		/// </summary>
		private long _uid = default(long);
		[ProtoMember(4, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// The list is getter-only and filled by appending during decode, so it is never null. An
		/// empty list writes nothing and decodes back as empty.
		/// </summary>
		private readonly List<int> _cards = new List<int>();
		[ProtoMember(5, Name=@"cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get { return _cards; }
		}
		
		private int _addJiFen = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"addJiFen", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int addJiFen
		{
			get { return _addJiFen; }
			set { _addJiFen = value; }
		}
		private int _jiluThings = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"jiluThings", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int jiluThings
		{
			get { return _jiluThings; }
			set { _jiluThings = value; }
		}
		/// <summary>
		/// Empty extra text is omitted and reads back as an empty string, never null.
		/// </summary>
		private string _addETell = "";
		[ProtoMember(8, IsRequired = false, Name=@"addETell", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string addETell
		{
			get { return _addETell; }
			set { _addETell = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
