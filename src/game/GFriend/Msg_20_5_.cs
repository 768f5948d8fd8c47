/*
 * Single varint field naming the removed friend's uid. A uid of 0 is not written, so an empty body
 * decodes to the same value as an explicit zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>Reply 20_5: uid of the friend that was removed.</summary>
  [Serializable, ProtoContract(Name=@"Msg_20_5_")]
  public class Msg_20_5_ : IExtensible
  {
    private long _uid = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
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
