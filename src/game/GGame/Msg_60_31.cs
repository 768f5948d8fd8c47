/*
 * Outgoing request holding one tip string under field 1. An empty tip is not written, so the
 * request body is empty in that case and decodes with tips as an empty string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GGame
{
  /// <summary>Request 60_31: a tip to show on the room screen.</summary>
  [Serializable, ProtoContract(Name=@"Msg_60_31")]
  public class Msg_60_31 : IExtensible
  {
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
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
