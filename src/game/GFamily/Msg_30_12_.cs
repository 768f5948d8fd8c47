/*
 * Carries the reply's notice text under tag 1. Only the tag number reaches the wire, so the C#
 * name can differ from the request's gonggao without affecting decoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_12: the new family notice (field spelled gongao).</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_12_")]
  public class Msg_30_12_ : IExtensible
  {
    private string _gongao = "";
    [ProtoMember(1, IsRequired = false, Name=@"gongao", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string gongao
    {
      get { return _gongao; }
      set { _gongao = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
