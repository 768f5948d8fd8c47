/*
 * Outgoing room chat request with a single text field. An empty string is omitted, so sending an
 * empty line produces an empty body that decodes back to an empty tell.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GGame
{
  /// <summary>Request 60_30: room chat line.</summary>
  [Serializable, ProtoContract(Name=@"Msg_60_30")]
  public class Msg_60_30 : IExtensible
  {
    private string _tell = "";
    [ProtoMember(1, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string tell
    {
      get { return _tell; }
      set { _tell = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
