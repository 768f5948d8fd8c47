/*
 * Collects the online member entries from repeated tag 1; protobuf-net appends decoded values to
 * this read-only list, which stays empty when no tag arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.GFamily
{
  /// <summary>Reply 30_22: the online family members (uid*10+state).</summary>
  [Serializable, ProtoContract(Name=@"Msg_30_22_")]
  public class Msg_30_22_ : IExtensible
  {
    /// <summary>
    /// Each entry splits by 10: 1234567 gives uid 123456 and state 7.
    /// </summary>
    private readonly List<long> _onlines = new List<long>();
    [ProtoMember(1, Name=@"onlines", DataFormat = DataFormat.TwosComplement)]
    public List<long> onlines
    {
      get { return _onlines; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
