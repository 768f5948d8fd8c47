/*
 * Outgoing family chat request with the text under field 1 and the red packet value under field 2.
 * An empty text or a zero value is skipped on the wire, so a plain chat line sends only the text,
 * and an empty line with no packet encodes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_7: family chat line with an optional red packet value.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_7")]
  public class Msg_30_7 : IExtensible
  {
    private string _tell = "";
    [ProtoMember(1, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string tell
    {
      get { return _tell; }
      set { _tell = value; }
    }
    private int _hongbao = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"hongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int hongbao
    {
      get { return _hongbao; }
      set { _hongbao = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
