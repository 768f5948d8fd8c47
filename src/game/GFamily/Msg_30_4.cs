/*
 * Single-field request carrying the target family id as a varint under field number 1. A zero id
 * is left off the wire, so the receiver sees it the same as an unset field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Request 30_4: apply to join the family with this id.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_4")]
  public class Msg_30_4 : IExtensible
  {
    private int _familyId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"familyId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int familyId
    {
      get { return _familyId; }
      set { _familyId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
