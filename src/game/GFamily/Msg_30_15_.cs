/*
 * Decodes the battle data from tag 1 as an embedded MFamilyZhan message; zhan stays null when the
 * reply omits the tag, so readers must check it before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_15: family battle data.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_15_")]
  public class Msg_30_15_ : IExtensible
  {
    private game.GFamily.MFamilyZhan _zhan = null;
    [ProtoMember(1, IsRequired = false, Name=@"zhan", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFamily.MFamilyZhan zhan
    {
      get { return _zhan; }
      set { _zhan = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
