/*
 * Request holding one string, the name of the player to send a friend request to. An empty name is
 * omitted, so an empty body and an empty name decode alike.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>Request 20_6: friend request by player name.</summary>
  [Serializable, ProtoContract(Name=@"Msg_20_6")]
  public class Msg_20_6 : IExtensible
  {
    private string _name = "";
    [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
