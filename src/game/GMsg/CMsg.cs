/*
 * Outer envelope around every socket frame: evt selects the handler, msgbody holds the inner
 * message's serialized bytes and tis holds the server tip text. The inner bytes must be decoded
 * separately, with the contract type that evt selects.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GMsg
{
	/// <summary>
	/// Socket frame envelope: event code (group*100+id), serialized inner message (null when absent) and server tip text.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CMsg")]
	public class CMsg : IExtensible
	{
		public CMsg() {}
		
		/// <summary>
		/// Worked example: group 30 with id 7 gives 30*100+7 = 3007. The id is evt%100 and the
		/// group is evt/100.
		/// </summary>
		private int _evt = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"evt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int evt
		{
			get { return _evt; }
			set { _evt = value; }
		}
		private byte[] _msgbody = null;
		[ProtoMember(2, IsRequired = false, Name=@"msgbody", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] msgbody
		{
			get { return _msgbody; }
			set { _msgbody = value; }
		}
		private string _tis = "";
		[ProtoMember(3, IsRequired = false, Name=@"tis", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tis
		{
			get { return _tis; }
			set { _tis = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
