/*
 * Sends the battle version the client holds under tag 1; a zhanVersion of 0 is not written, so the
 * server receives the same bytes as an empty request.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_15: family battle data, with the version the client already has.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_15")]
  public class Msg_30_15 : IExtensible
  {
    private int _zhanVersion = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"zhanVersion", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int zhanVersion
    {
      get { return _zhanVersion; }
      set { _zhanVersion = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
