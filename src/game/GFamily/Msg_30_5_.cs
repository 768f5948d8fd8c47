/*
 * Wraps one nested family-application object under field 1. When it is null nothing is written and
 * a reader gets null back, so handlers must check add before using it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_5: a player applied to join the family.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_5_")]
  public class Msg_30_5_ : IExtensible
  {
    private game.GFamily.MFamilyAddObj _add = null;
    [ProtoMember(1, IsRequired = false, Name=@"add", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFamily.MFamilyAddObj add
    {
      get { return _add; }
      set { _add = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
