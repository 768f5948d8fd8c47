/*
 * Reads one int from tag 1 of the reply; when the server leaves the tag out, num decodes as 0, the
 * same as an explicit zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_14 and 30_16: the family's new dou / points value.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_14_")]
  public class Msg_30_14_ : IExtensible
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
