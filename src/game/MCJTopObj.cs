using System;
using System.ComponentModel;
using ProtoBuf;

namespace game
{
	/// <summary>
	/// Achievement ranking entry of MCJDataObj; no field is used by the client, so the contract is empty.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MCJTopObj")]
	public class MCJTopObj : IExtensible
	{
		public MCJTopObj() {}
		
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
