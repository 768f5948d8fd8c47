/*
 * A protobuf-net message holding one repeated field of MFriendSaveObj items under tag 1.
 */
namespace game
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MRoleFriendObj")]
  public class MRoleFriendObj : global::ProtoBuf.IExtensible
  {
    public MRoleFriendObj() {}
    
    /// <summary>
    /// The list is created once and has no setter, so deserializing fills the existing list. A
    /// message with no friends still gives an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<game.MFriendSaveObj> _friends = new global::System.Collections.Generic.List<game.MFriendSaveObj>();
    [global::ProtoBuf.ProtoMember(1, Name="friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<game.MFriendSaveObj> friends
    {
      get { return _friends; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
