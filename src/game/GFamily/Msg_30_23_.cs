/*
 * Decodes two ints from a welfare reply, fuLiLenTime from tag 1 and huanleDou from tag 2, each as
 * a varint, with an absent tag read as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_23: the family welfare countdown and the player's new huanle dou.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_23_")]
  public class Msg_30_23_ : IExtensible
  {
    private int _fuLiLenTime = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"fuLiLenTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int fuLiLenTime
    {
      get { return _fuLiLenTime; }
      set { _fuLiLenTime = value; }
    }
    private int _huanleDou = default(int);
    /// <summary>
    /// huanleDou reads 0 both when the tag is absent and when the server sent 0.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"huanleDou", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int huanleDou
    {
      get { return _huanleDou; }
      set { _huanleDou = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
