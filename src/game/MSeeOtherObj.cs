/*
 * Two unrelated protobuf-net messages: MChangeRoleObj with nine scalar fields, and MSeeOtherObj
 * with twenty-five fields, three of them nested MCJObj messages and three of them longs. Neither
 * class refers to the other, though they share several field names. In both, every field is
 * optional: zero numbers, empty strings and null nested messages are left out when writing, and a
 * field missing from the input keeps its starting value. Tags a class does not declare are kept in
 * its extension object and written back out.
 */
namespace game
{
	/// <summary>
	/// Only tags 1 and 2 (uid and name) line up with MSeeOtherObj; from tag 3 on the layouts
	/// differ. Bytes written by one class and read as the other land in the wrong fields: level
	/// written here under tag 3 would be read there as winNum.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MChangeRoleObj")]
  public class MChangeRoleObj : global::ProtoBuf.IExtensible
  {
    public MChangeRoleObj() {}
    
    /// <summary>
    /// A uid of 0 is not written, and an absent uid reads back as 0, so after a round trip 0 and
    /// missing look the same.
    /// </summary>
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Starts empty rather than null, and is written as a length-prefixed UTF-8 string only when
    /// non-empty.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// No range is enforced on sex here; any int, negatives included, is carried through unchanged.
    /// </summary>
    private int _sex;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    /// <summary>
    /// winNum and falseNum are separate ints; this class keeps no relation between them.
    /// </summary>
    private int _winNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }
    private int _falseNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="falseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int falseNum
    {
      get { return _falseNum; }
      set { _falseNum = value; }
    }
    /// <summary>
    /// head is tag 7 here but tag 10 in MSeeOtherObj.
    /// </summary>
    private int _head;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int head
    {
      get { return _head; }
      set { _head = value; }
    }
    /// <summary>
    /// viplen and viplevel are stored independently; this class checks neither and keeps no
    /// relation between them.
    /// </summary>
    private int _viplen;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="viplen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int viplen
    {
      get { return _viplen; }
      set { _viplen = value; }
    }
    private int _viplevel;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int viplevel
    {
      get { return _viplevel; }
      set { _viplevel = value; }
    }
    /// <summary>
    /// If a peer sends a tag above 9, such as 10, it is stored here instead of being dropped and is
    /// written out again on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Tags 1 to 25 are all in use with no gaps. Giving any of them to a different field would make
	/// data already written decode into that field, so new fields need tags above 25.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MSeeOtherObj")]
  public class MSeeOtherObj : global::ProtoBuf.IExtensible
  {
    public MSeeOtherObj() {}
    
    /// <summary>
    /// Shares tag 1 and its encoding with MChangeRoleObj.uid.
    /// </summary>
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// winNum is tag 3 here but tag 5 in MChangeRoleObj, so the two classes cannot share bytes.
    /// </summary>
    private int _winNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }
    private int _falseNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="falseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int falseNum
    {
      get { return _falseNum; }
      set { _falseNum = value; }
    }
    /// <summary>
    /// zhanNum and chouNum are separate ints with no relation kept between them; each is omitted
    /// when 0.
    /// </summary>
    private int _zhanNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="zhanNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int zhanNum
    {
      get { return _zhanNum; }
      set { _zhanNum = value; }
    }
    private int _chouNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="chouNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chouNum
    {
      get { return _chouNum; }
      set { _chouNum = value; }
    }
    /// <summary>
    /// type is a bare int; this class gives its values no meaning and does not check them.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _vipLevel;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// sex is tag 9 here against tag 4 in MChangeRoleObj.
    /// </summary>
    private int _sex;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private int _head;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int head
    {
      get { return _head; }
      set { _head = value; }
    }
    /// <summary>
    /// isFriend is an int, not a bool, so values beyond 0 and 1 pass through unchanged; only 0 is
    /// left unwritten.
    /// </summary>
    private int _isFriend;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="isFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isFriend
    {
      get { return _isFriend; }
      set { _isFriend = value; }
    }
    /// <summary>
    /// familyId and familyName are set separately, and nothing here keeps them in step, so one can
    /// be present without the other.
    /// </summary>
    private int _familyId;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int familyId
    {
      get { return _familyId; }
      set { _familyId = value; }
    }
    private string _familyName = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string familyName
    {
      get { return _familyName; }
      set { _familyName = value; }
    }
    /// <summary>
    /// jifen and jifenName are likewise independent; a jifen of 0 is omitted even when jifenName is
    /// set.
    /// </summary>
    private int _jifen;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jifen
    {
      get { return _jifen; }
      set { _jifen = value; }
    }
    private string _jifenName = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="jifenName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string jifenName
    {
      get { return _jifenName; }
      set { _jifenName = value; }
    }
    /// <summary>
    /// sign follows the same rule as the other strings: an empty value is not written.
    /// </summary>
    private string _sign = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }
    /// <summary>
    /// age has no range check here; a negative age round-trips and takes ten bytes on the wire.
    /// </summary>
    private int _age;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int age
    {
      get { return _age; }
      set { _age = value; }
    }
    /// <summary>
    /// level is tag 18 here, while MChangeRoleObj uses tag 3 for the same name.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// cj1, cj2 and cj3 each start null and are written as a nested length-prefixed message only
    /// when assigned. If tag 19, 20 or 21 is absent, that property stays null, so callers must
    /// null-check each before use. Assigning one MCJObj instance to two of them writes its contents
    /// twice.
    /// </summary>
    private MCJObj _cj1 = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="cj1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MCJObj cj1
    {
      get { return _cj1; }
      set { _cj1 = value; }
    }
    private MCJObj _cj2 = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="cj2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MCJObj cj2
    {
      get { return _cj2; }
      set { _cj2 = value; }
    }
    private MCJObj _cj3 = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="cj3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MCJObj cj3
    {
      get { return _cj3; }
      set { _cj3 = value; }
    }
    /// <summary>
    /// online is an int on the wire; after reading, 0 and absent cannot be told apart.
    /// </summary>
    private int _online;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int online
    {
      get { return _online; }
      set { _online = value; }
    }
    private int _xinLevel;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name="xinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int xinLevel
    {
      get { return _xinLevel; }
      set { _xinLevel = value; }
    }
    /// <summary>
    /// qianshouUid and masterUid use the same 64-bit varint encoding as uid, so negative values
    /// take ten bytes.
    /// </summary>
    private long _qianshouUid;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name="qianshouUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long qianshouUid
    {
      get { return _qianshouUid; }
      set { _qianshouUid = value; }
    }
    private long _masterUid;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name="masterUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long masterUid
    {
      get { return _masterUid; }
      set { _masterUid = value; }
    }
    /// <summary>
    /// Unknown tags read into MSeeOtherObj are held here, separate from the store in
    /// MChangeRoleObj.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
