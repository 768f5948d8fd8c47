/*
 * Holds one flash-sale offer in three optional fields: lenTime as an int varint, and tell and
 * goodImg as strings. Absent fields read back as 0 or empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Flash sale: seconds remaining when received, its text and the good's image.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MMiaoShaObj")]
	public class MMiaoShaObj : IExtensible
	{
		public MMiaoShaObj() {}
		
		/// <summary>
		/// lenTime is relative to arrival, so a countdown must start from when the message was
		/// read. If 90 is received and 30 s pass, 60 remain. A 0 is omitted on the wire and still
		/// reads back as 0.
		/// </summary>
		private int _lenTime = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"lenTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lenTime
		{
			get { return _lenTime; }
			set { _lenTime = value; }
		}
		private string _tell = "";
		[ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		private string _goodImg = "";
		[ProtoMember(3, IsRequired = false, Name=@"goodImg", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string goodImg
		{
			get { return _goodImg; }
			set { _goodImg = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
