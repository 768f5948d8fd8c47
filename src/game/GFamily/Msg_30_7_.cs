/*
 * Holds one nested family chat object under field 1. A null chat writes nothing and decodes as
 * null. Unknown fields from the sender are kept in extensionObject rather than dropped.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_7: one family chat line (also built locally from a 20_16 message).</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_7_")]
  public class Msg_30_7_ : IExtensible
  {
    private game.GFamily.MFamilyChatObj _chat = null;
    [ProtoMember(1, IsRequired = false, Name=@"chat", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFamily.MFamilyChatObj chat
    {
      get { return _chat; }
      set { _chat = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
