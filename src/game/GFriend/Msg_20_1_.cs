/*
 * Wraps another player's profile object under field 1. When the server sends no profile the
 * property stays null, so readers must check role before reading from it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>Reply 20_1: the profile of another player.</summary>
  [Serializable, ProtoContract(Name=@"Msg_20_1_")]
  public class Msg_20_1_ : IExtensible
  {
    private game.MSeeOtherObj _role = null;
    [ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.MSeeOtherObj role
    {
      get { return _role; }
      set { _role = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
