/*
 * Carries the server's family-panel reply as a protobuf-net contract: two nested objects, a
 * repeated integer field and one integer, each bound to a fixed field number that must match the
 * sender's schema. Fields left at their default (null or zero) are not written, so a reader cannot
 * tell an absent field from one sent as zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_3: family info, its ranking, the online members (uid*10+state) and the welfare countdown.</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_3_")]
  public class Msg_30_3_ : IExtensible
  {
    private game.GFamily.MFamily _family = null;
    [ProtoMember(1, IsRequired = false, Name=@"family", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFamily.MFamily family
    {
      get { return _family; }
      set { _family = value; }
    }
    private game.GFamily.MFamilyTopObj _top = null;
    [ProtoMember(2, IsRequired = false, Name=@"top", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public game.GFamily.MFamilyTopObj top
    {
      get { return _top; }
      set { _top = value; }
    }
    /// <summary>
    /// The list is getter-only, so decoding appends into it and it is empty rather than null when
    /// nobody is online. An entry of 123451 decodes as uid 123451/10 = 12345 and state 123451%10 =
    /// 1.
    /// </summary>
    private readonly List<long> _onlines = new List<long>();
    [ProtoMember(3, Name=@"onlines", DataFormat = DataFormat.TwosComplement)]
    public List<long> onlines
    {
      get { return _onlines; }
    }
    private int _fuLiLenTime = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"fuLiLenTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int fuLiLenTime
    {
      get { return _fuLiLenTime; }
      set { _fuLiLenTime = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
