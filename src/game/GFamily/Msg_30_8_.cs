/*
 * Reply after a family claim, giving two integers: the new claim hour and the player's new dou.
 * Both are varints and are omitted when zero, so a decoded zero can mean either an explicit zero
 * or a field the server left out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_8: new family claim hour and the player's new dou (field spelled dout).</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_8_")]
  public class Msg_30_8_ : IExtensible
  {
    private int _lingquHour = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"lingquHour", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lingquHour
    {
      get { return _lingquHour; }
      set { _lingquHour = value; }
    }
    private int _dout = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"dout", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int dout
    {
      get { return _dout; }
      set { _dout = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
