/*
 * Reply carrying only the tip text for a role switch. An empty tip is not written and decodes back
 * to an empty string rather than null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

using game;
namespace game.GUser
{
	/// <summary>
	/// Role switch reply with a tip text.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_10_68_")]
	public class Msg_10_68_ : IExtensible
	{
		public Msg_10_68_() {}
		
		private string _tips = "";
		[ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
