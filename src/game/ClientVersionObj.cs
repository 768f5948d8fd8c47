/*
 * Protobuf-net message that carries two integer version fields and a url string. It also has an
 * extension slot that keeps unrecognised fields, so they survive a read-and-write round trip. Tags
 * 1 to 3 fix the wire layout; the property names do not.
 */
namespace game
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name="ClientVersionObj")]
	public  class ClientVersionObj : IExtensible
	{
		private int _lowClientVer;
		[ProtoMember(1, IsRequired = false, Name="lowClientVer", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lowClientVer
		{
			get { return this._lowClientVer; }
			set { this._lowClientVer = value; }
		}
		
		private int _newClientVer;
		[ProtoMember(2, IsRequired = false, Name="newClientVer", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int newClientVer
		{
			get { return this._newClientVer; }
			set { this._newClientVer = value; }
		}
		
		/// <summary>
		/// Initialised to empty to match DefaultValue(""), so an unset url is left off the wire and
		/// a freshly decoded object reads it as empty, not null.
		/// </summary>
		private string _url = string.Empty;
		[ProtoMember(3, IsRequired = false, Name="url", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string url
		{
			get { return this._url; }
			set { this._url = value; }
		}
		
		
		#region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

}
