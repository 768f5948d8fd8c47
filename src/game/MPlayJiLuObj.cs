/*
 * A protobuf-net message pairing a long uid with an optional nested MJiLuObj and an int
 * taskThings, under tags 1 to 3.
 */
namespace game
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MPlayJiLuObj")]
  public class MPlayJiLuObj : global::ProtoBuf.IExtensible
  {
    public MPlayJiLuObj() {}
    
    private long _uid;
    /// <summary>
    /// uid is a 64-bit varint. A uid of 0 is left out, and an absent uid reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// The nested message starts null and is written only when set, so readers must check jilu for
    /// null before reading its fields.
    /// </summary>
    private MJiLuObj _jilu = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="jilu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MJiLuObj jilu
    {
      get { return _jilu; }
      set { _jilu = value; }
    }
    private int _taskThings;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="taskThings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int taskThings
    {
      get { return _taskThings; }
      set { _taskThings = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
