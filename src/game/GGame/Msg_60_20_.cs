/*
 * Hand-result reply: the winner's uid, a repeated field of per-player result objects and a
 * repeated field of card values. Both lists are getter-only, so protobuf-net appends decoded
 * entries into the existing instances. They start empty and are never null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.GGame
{
  /// <summary>Reply 60_20: result of a hand: winner uid, one result per player and the winner's last cards.</summary>
  [Serializable, ProtoContract(Name=@"Msg_60_20_")]
  public class Msg_60_20_ : IExtensible
  {
    private long _winUid = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"winUid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long winUid
    {
      get { return _winUid; }
      set { _winUid = value; }
    }
    /// <summary>
    /// Holds one entry per player, each with its own uid; the entry whose uid equals winUid is the
    /// winner's.
    /// </summary>
    private readonly List<game.GGame.MPlayResultObj> _results = new List<game.GGame.MPlayResultObj>();
    [ProtoMember(2, Name=@"results", DataFormat = DataFormat.Default)]
    public List<game.GGame.MPlayResultObj> results
    {
      get { return _results; }
    }
    private readonly List<int> _cards = new List<int>();
    [ProtoMember(3, Name=@"cards", DataFormat = DataFormat.TwosComplement)]
    public List<int> cards
    {
      get { return _cards; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
