/*
 * Decoded by protobuf-net from a family-member reply: role comes from tag 1 as an embedded
 * message, type and uid come from tags 2 and 3, and an absent tag leaves null or 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_11: a family member added or updated (role), or removed (type 1 + uid).</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_11_")]
  public class Msg_30_11_ : IExtensible
  {
    /// <summary>
    /// role stays null when the reply has no tag 1, so code that reads it must handle a reply
    /// carrying only type and uid.
    /// </summary>
    private game.GFamily.MFamilyObj _role = null;
    [ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFamily.MFamilyObj role
    {
      get { return _role; }
      set { _role = value; }
    }
    private int _type = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _uid = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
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
