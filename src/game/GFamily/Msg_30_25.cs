/*
 * Sends the signature text under tag 1; an empty string is left out as the default, and tags
 * protobuf-net does not know are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_25: set the family signature.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_25")]
  public class Msg_30_25 : IExtensible
  {
    private string _qianming = "";
    [ProtoMember(1, IsRequired = false, Name=@"qianming", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string qianming
    {
      get { return _qianming; }
      set { _qianming = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
