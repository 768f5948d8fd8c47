/*
 * Describes one entry carried in MRoleObj.cjList as a flat protobuf-net message of three ints and
 * two strings, all optional. Values equal to their declared defaults, 0 or the empty string, are
 * left off the wire. A reader cannot tell a stored zero from a missing field.
 */
namespace game
{
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MCJObj")]
	public class MCJObj : global::ProtoBuf.IExtensible
	{
		
		private int _id;
		/// <summary>
		/// TwosComplement writes a plain varint. A value such as 5 takes one byte, but a negative
		/// value such as -1 is sign-extended to 64 bits and takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _img;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"img", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int img
		{
			get { return _img; }
			set { _img = value; }
		}
		/// <summary>
		/// Starts as the empty string to match the DefaultValue below. The setter stores whatever
		/// it is given, including null, and the getter returns it unchanged.
		/// </summary>
		private string _need = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"need", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string need
		{
			get { return _need; }
			set { _need = value; }
		}
		private int _bOpen;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bOpen
		{
			get { return _bOpen; }
			set { _bOpen = value; }
		}
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
