/*
 * Carries the newly added friend as one nested object under field 1. Null is omitted on the wire
 * and decodes as null, so an empty payload yields a role of null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>Reply 20_4: a friend was added.</summary>
  [Serializable, ProtoContract(Name=@"Msg_20_4_")]
  public class Msg_20_4_ : IExtensible
  {
    private game.MFriendObj _role = null;
    [ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.MFriendObj role
    {
      get { return _role; }
      set { _role = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
