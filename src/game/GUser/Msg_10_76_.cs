/*
 * Reply carrying only the invitation server tip text. An empty tell is omitted and decodes as an
 * empty string rather than null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Invitation server tip text.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_76_")]
	public class Msg_10_76_ : IExtensible
	{
		public Msg_10_76_() {}
		
		private string _tell = "";
		[ProtoMember(1, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
