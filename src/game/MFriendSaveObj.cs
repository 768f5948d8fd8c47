/*
 * Pairs a long uid with a beizhu string as a two-field protobuf-net message. Both fields are
 * optional and are left out of the output while they still hold 0 and the empty string.
 */
namespace game
{
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFriendSaveObj")]
	public class MFriendSaveObj : global::ProtoBuf.IExtensible
	{
		
		private long _uid;
		/// <summary>
		/// A long with TwosComplement is a varint of up to ten bytes. Any negative uid uses all
		/// ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _beizhu = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"beizhu", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string beizhu
		{
			get { return _beizhu; }
			set { _beizhu = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
