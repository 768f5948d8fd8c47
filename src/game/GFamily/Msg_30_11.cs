/*
 * Holds a member operation for protobuf-net to encode, with type under tag 1 and uid under tag 2;
 * tags it does not know are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_11: operation of the given type on the family member uid.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_11")]
  public class Msg_30_11 : IExtensible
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
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative uid takes ten bytes, and a uid of 0
    /// matches the default and is not written.
    /// </summary>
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
