/*
 * A protobuf-net message of four optional int fields under tags 1 to 4. MPlayJiLuObj carries one
 * of these, and MRoleJiLuObj carries a list of them.
 */
namespace game
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MJiLuObj")]
  public class MJiLuObj : global::ProtoBuf.IExtensible
  {
    public MJiLuObj() {}
    
    private int _dou;
    /// <summary>
    /// TwosComplement writes the raw int as a varint, so 300 takes two bytes but -1 takes ten.
    /// Because the default is zero, a dou of 0 is not written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="dou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dou
    {
      get { return _dou; }
      set { _dou = value; }
    }
    private int _jifen;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jifen
    {
      get { return _jifen; }
      set { _jifen = value; }
    }
    private int _time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _things;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="things", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int things
    {
      get { return _things; }
      set { _things = value; }
    }
    /// <summary>
    /// Keeps fields whose tags this class does not declare, so a read followed by a write passes
    /// them on unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
