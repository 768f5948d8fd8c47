/*
 * Outgoing chat request addressed by uid, with text and a red packet value under fields 1 to 3.
 * Because uid 0 selects world chat and zero values are not written, a world chat line carries no
 * uid field on the wire at all, and the receiver relies on the default being 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>Request 20_7: chat line to a player (uid 0 = world chat) with an optional red packet value.</summary>
  [Serializable, ProtoContract(Name=@"Msg_20_7")]
  public class Msg_20_7 : IExtensible
  {
    private long _uid = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _tell = "";
    [ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string tell
    {
      get { return _tell; }
      set { _tell = value; }
    }
    private int _hongbao = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"hongbao", DataFormat = DataFormat.TwosComplement)]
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
