/*
 * Sends the sign-up switch under tag 1 as a varint; an auto value of 0 matches the default and is
 * not written, so that request encodes as an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_24: turn automatic family battle sign-up on or off.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_24")]
  public class Msg_30_24 : IExtensible
  {
    private int _auto = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"auto", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int auto
    {
      get { return _auto; }
      set { _auto = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
