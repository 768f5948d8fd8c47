/*
 * Sends the donation amount under tag 1 as a varint; an amount of 0 matches the default and gives
 * an empty message, and a negative amount encodes in ten bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_14: donate this amount to the family.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_14")]
  public class Msg_30_14 : IExtensible
  {
    private int _num = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
