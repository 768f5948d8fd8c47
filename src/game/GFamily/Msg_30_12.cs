/*
 * Wraps the notice text for protobuf-net under tag 1; an empty string equals the DefaultValue and
 * is left out, and the receiver reads it back as empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_12: set the family notice.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_12")]
  public class Msg_30_12 : IExtensible
  {
    private string _gonggao = "";
    [ProtoMember(1, IsRequired = false, Name=@"gonggao", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string gonggao
    {
      get { return _gonggao; }
      set { _gonggao = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
