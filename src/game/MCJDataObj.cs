/*
 * Holds fourteen separate lists of MCJTopObj as one protobuf-net message, stored under tags 1 to
 * 14. Each list is created along with its object and is reachable only through a getter, so
 * callers and the deserializer both fill that same instance instead of replacing it. Fields read
 * from the wire that match none of these tags are kept in the extension slot. A message that is
 * read and then written again keeps those unknown tags.
 */
namespace game
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	
	/// <summary>
	/// The contract name is what protobuf-net reports for the type. The wire itself carries only
	/// the tag numbers. Renaming a property therefore leaves stored data readable, but changing a
	/// ProtoMember number breaks reading of data already written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MCJDataObj")]
	public class MCJDataObj : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// The list is readonly and has no setter. Deserializing into an existing instance appends
		/// to this list rather than replacing it, so reusing an object for a second read leaves the
		/// first read's items at the front. Each element is written as its own length-delimited
		/// record with key (1&lt;&lt;3)|2 = 10.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj1 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(1, Name=@"cj1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj1
		{
			get { return _cj1; }
		}
		
		/// <summary>
		/// An empty list writes nothing, and a missing tag leaves the list empty. An empty list and
		/// an absent field therefore read back the same way.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj2 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(2, Name=@"cj2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj2
		{
			get { return _cj2; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj3 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(3, Name=@"cj3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj3
		{
			get { return _cj3; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj4 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(4, Name=@"cj4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj4
		{
			get { return _cj4; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj5 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(5, Name=@"cj5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj5
		{
			get { return _cj5; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj6 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(6, Name=@"cj6", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj6
		{
			get { return _cj6; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj7 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(7, Name=@"cj7", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj7
		{
			get { return _cj7; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj8 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(8, Name=@"cj8", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj8
		{
			get { return _cj8; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj9 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(9, Name=@"cj9", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj9
		{
			get { return _cj9; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj10 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(10, Name=@"cj10", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj10
		{
			get { return _cj10; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj11 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(11, Name=@"cj11", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj11
		{
			get { return _cj11; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj12 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(12, Name=@"cj12", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj12
		{
			get { return _cj12; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj13 = new global::System.Collections.Generic.List<MCJTopObj>();
		[global::ProtoBuf.ProtoMember(13, Name=@"cj13", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj13
		{
			get { return _cj13; }
		}
		
		private readonly global::System.Collections.Generic.List<MCJTopObj> _cj14 = new global::System.Collections.Generic.List<MCJTopObj>();
		/// <summary>
		/// Tags 2 to 14 follow the same pattern. The highest, 14, gives key (14&lt;&lt;3)|2 = 114,
		/// which is still one byte, so every element in all fourteen lists costs a single key byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, Name=@"cj14", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MCJTopObj> cj14
		{
			get { return _cj14; }
		}
		/// <summary>
		/// Holds fields read from the wire that match no ProtoMember here. It stays null until
		/// protobuf-net asks for it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this while reading and writing. The helper fills the field through
		/// the ref argument, so one extension object is created once and then reused for the life
		/// of this instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
