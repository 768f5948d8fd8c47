/*
 * Room chat line as received or as assembled on the client: sender uid and name, the text and a
 * red packet id under fields 1 to 4. Every field is optional and omitted at its default, so a
 * plain chat line from the server carries no hbid field at all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GGame
{
  /// <summary>Reply 60_30: room chat line with sender uid/name and red packet id (0 = plain chat); also built locally.</summary>
  [Serializable, ProtoContract(Name=@"Msg_60_30_")]
  public class Msg_60_30_ : IExtensible
  {
    private long _uid = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _name = "";
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _tell = "";
    [ProtoMember(3, IsRequired = false, Name=@"tell", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string tell
    {
      get { return _tell; }
      set { _tell = value; }
    }
    /// <summary>
    /// A non-zero id marks the line as a red packet. A decoded 0 covers both plain chat and a
    /// missing field.
    /// </summary>
    private long _hbid = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"hbid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long hbid
    {
      get { return _hbid; }
      set { _hbid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
