/*
 * Reads the confirmed name from tag 1; a reply without that tag leaves name as the empty string it
 * starts with, not null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_19: the family's new name.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_19_")]
  public class Msg_30_19_ : IExtensible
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
