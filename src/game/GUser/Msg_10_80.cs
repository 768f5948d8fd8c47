/*
 * Pairs two strings for one App Store check, receipt under tag 1 and content under tag 2, each
 * written as a length-prefixed UTF-8 field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// App Store receipt check: the receipt and, in content, the transaction id.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_80")]
	public class Msg_10_80 : IExtensible
	{
		public Msg_10_80() {}
		
		private string _receipt = "";
		[ProtoMember(1, IsRequired = false, Name=@"receipt", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string receipt
		{
			get { return _receipt; }
			set { _receipt = value; }
		}
		/// <summary>
		/// An empty content equals the DefaultValue and is not written, so the reader cannot tell
		/// it apart from a content that was never set.
		/// </summary>
		private string _content = "";
		[ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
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
