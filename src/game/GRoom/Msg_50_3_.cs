/*
 * Protobuf-net message whose only content is a repeated list of MPlayObj at tag 1; an empty list
 * writes nothing, and the readonly list is filled in place on read.
 */
namespace game.GRoom
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;
	
	[Serializable, ProtoContract(Name="Msg_50_3_")]
	public  class Msg_50_3_ : IExtensible
	{
		private readonly List<MPlayObj> _role = new List<MPlayObj>();
		[ProtoMember(1, Name="role", DataFormat = DataFormat.Default)]
		public List<MPlayObj> role
		{
			get { return this._role; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
