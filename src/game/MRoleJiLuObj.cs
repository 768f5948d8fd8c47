/*
 * A protobuf-net message with a long time, a repeated list of MJiLuObj under tag 2, and a long uid
 * under tag 3.
 */
namespace game
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MRoleJiLuObj")]
  public class MRoleJiLuObj : global::ProtoBuf.IExtensible
  {
    public MRoleJiLuObj() {}
    
    /// <summary>
    /// time is 64-bit here, unlike the int time inside MJiLuObj.
    /// </summary>
    private long _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Each element is written as its own tag-2 entry in list order, and reading appends in that
    /// same order. An empty list writes nothing and reads back empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<game.MJiLuObj> _jilvs = new global::System.Collections.Generic.List<game.MJiLuObj>();
    [global::ProtoBuf.ProtoMember(2, Name="jilvs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<game.MJiLuObj> jilvs
    {
      get { return _jilvs; }
    }
  
    private long _uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
