/*
 * Request pairing an action code with a target player id: type picks the action and uid names the
 * player. Both fields are varints omitted at zero, so on the receiving side type 0 and uid 0 are
 * indistinguishable from unset fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>Request 20_1: act on another player (type: see, add friend, qianshou ...) by uid.</summary>
  [Serializable, ProtoContract(Name=@"Msg_20_1")]
  public class Msg_20_1 : IExtensible
  {
    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _uid = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
