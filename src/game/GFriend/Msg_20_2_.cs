/*
 * One reply shape shared by two events: num is the updated count and uid names the player whose
 * count changed. A handler must know which event delivered it to read num as likes or as rotten
 * eggs. A count of zero is not sent and reads back as zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFriend
{
  /// <summary>Reply 20_2 and 20_3: new like / rotten-egg count and the uid of the player it concerns.</summary>
  [Serializable, ProtoContract(Name=@"Msg_20_2_")]
  public class Msg_20_2_ : IExtensible
  {
    private int _num = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private long _uid = default(long);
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
