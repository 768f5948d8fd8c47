/*
 * Request carrying the submitted joke text under field 1. An empty text is not written, so an
 * empty submission sends an empty body that decodes to an empty content string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Request submitting a joke text.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_72")]
	public class Msg_10_72 : IExtensible
	{
		public Msg_10_72() {}
		
		private string _content = "";
		[ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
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
