/*
 * A protobuf-net message of six int fields and two string fields under tags 1 to 8, each optional
 * and omitted when zero or empty. Code inside namespace game that writes the simple name Task
 * resolves to this class ahead of a file-level System.Threading.Tasks import.
 */
namespace game
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Task")]
  public class Task : global::ProtoBuf.IExtensible
  {
    public Task() {}
    
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// info starts empty rather than null and is written as a length-prefixed UTF-8 string only
    /// when non-empty.
    /// </summary>
    private string _info = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// reqNum and finishNum are stored separately with no check between them: a finishNum of 7
    /// against a reqNum of 5 round-trips as given.
    /// </summary>
    private int _reqNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="reqNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reqNum
    {
      get { return _reqNum; }
      set { _reqNum = value; }
    }
    private int _finishNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="finishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finishNum
    {
      get { return _finishNum; }
      set { _finishNum = value; }
    }
    /// <summary>
    /// title follows the same rule as info: empty is not written, and an absent tag leaves it
    /// empty.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// award and awardType are independent ints; 0 in either is not written and reads back as 0,
    /// and a negative award takes ten bytes.
    /// </summary>
    private int _award;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int award
    {
      get { return _award; }
      set { _award = value; }
    }
    private int _awardType;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="awardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardType
    {
      get { return _awardType; }
      set { _awardType = value; }
    }
    /// <summary>
    /// Tags above 8 from the input are kept here and written back out on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
