/*
 * Wraps one nested family news object under field 1. A null object is not written and decodes back
 * as null. Unrecognised fields are kept in extensionObject, so they survive a decode followed by a
 * re-encode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_9: one family news item.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_9_")]
  public class Msg_30_9_ : IExtensible
  {
    private game.GFamily.MFamilyDongTaiObj _dongtai = null;
    [ProtoMember(1, IsRequired = false, Name=@"dongtai", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFamily.MFamilyDongTaiObj dongtai
    {
      get { return _dongtai; }
      set { _dongtai = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
