/*
 * Packs a family id and a text type for protobuf-net under tags 1 and 2; a value left at 0 is not
 * written, and unknown tags are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_13: ask for an explanation text of the given type for a family.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_13")]
  public class Msg_30_13 : IExtensible
  {
    private int _familyId = default(int);
    /// <summary>
    /// An absent familyId decodes as 0, so 0 reads the same as a request that never set it.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"familyId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int familyId
    {
      get { return _familyId; }
      set { _familyId = value; }
    }
    private int _type = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
