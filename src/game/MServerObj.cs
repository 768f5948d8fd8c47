/*
 * Two protobuf-net messages, where MServerObj holds a repeated list of MChangObj entries alongside
 * its own int fields and a url string. MChangObj carries eight int settings and a tell string.
 * Deserializing an MServerObj builds one MChangObj per tag-2 entry and appends it to changs in
 * stream order. Zero ints, empty strings and an empty list are left out when writing, and absent
 * fields keep their starting values.
 */
namespace game
{
	/// <summary>
	/// Nine optional fields under tags 1 to 9; reading MServerObj bytes directly as MChangObj would
	/// misplace fields, since tag 2 there is a nested list, not an int.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MChangObj")]
  public class MChangObj : global::ProtoBuf.IExtensible
  {
    public MChangObj() {}
    
    /// <summary>
    /// diJiFen and diDou are written as varints; a 0 in either is not sent and reads back as 0.
    /// </summary>
    private int _diJiFen;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="diJiFen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diJiFen
    {
      get { return _diJiFen; }
      set { _diJiFen = value; }
    }
    private int _diDou;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="diDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diDou
    {
      get { return _diDou; }
      set { _diDou = value; }
    }
    /// <summary>
    /// Nothing here orders limitMinDou against limitMaxDou: a limitMinDou of 5 with a limitMaxDou
    /// of 3 round-trips exactly as given.
    /// </summary>
    private int _limitMinDou;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="limitMinDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitMinDou
    {
      get { return _limitMinDou; }
      set { _limitMinDou = value; }
    }
    private int _limitMaxDou;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="limitMaxDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitMaxDou
    {
      get { return _limitMaxDou; }
      set { _limitMaxDou = value; }
    }
    private int _online;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int online
    {
      get { return _online; }
      set { _online = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// tell starts empty, not null, and is written as a length-prefixed UTF-8 string only when
    /// non-empty.
    /// </summary>
    private string _tell = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tell
    {
      get { return _tell; }
      set { _tell = value; }
    }
    /// <summary>
    /// bQiangG and bJiaBei are ints, not bools, so any int round-trips; 0 is the value left
    /// unwritten.
    /// </summary>
    private int _bQiangG;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="bQiangG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bQiangG
    {
      get { return _bQiangG; }
      set { _bQiangG = value; }
    }
    private int _bJiaBei;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="bJiaBei", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bJiaBei
    {
      get { return _bJiaBei; }
      set { _bJiaBei = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds tags above 9 that a peer sends, so they survive a read and re-write of this entry.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Four fields under tags 1 to 4; the nested MChangObj entries carry their own extension
	/// stores, separate from this one.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MServerObj")]
  public class MServerObj : global::ProtoBuf.IExtensible
  {
    public MServerObj() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// changs has no setter and is created with the object, so merging data into an existing
    /// MServerObj appends to whatever the list already holds. With 2 entries present and 3 read, it
    /// ends with 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<game.MChangObj> _changs = new global::System.Collections.Generic.List<game.MChangObj>();
    [global::ProtoBuf.ProtoMember(2, Name="changs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<game.MChangObj> changs
    {
      get { return _changs; }
    }
  
    /// <summary>
    /// url starts empty and is written only when non-empty; this class does not check its format.
    /// </summary>
    private string _url = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url
    {
      get { return _url; }
      set { _url = value; }
    }
    /// <summary>
    /// img is a plain int with no range check; 0 is omitted.
    /// </summary>
    private int _img;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="img", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int img
    {
      get { return _img; }
      set { _img = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this returns null when no unknown tags were read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
