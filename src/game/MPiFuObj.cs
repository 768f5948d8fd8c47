/*
 * A protobuf-net message with two string fields, name and tips, and three int fields. Empty
 * strings and zero ints are left out when serializing, and any field missing from the input keeps
 * its starting value.
 */
namespace game
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MPiFuObj")]
  public class MPiFuObj : global::ProtoBuf.IExtensible
  {
    public MPiFuObj() {}
    
    /// <summary>
    /// The field starts empty, so a new or partly read message returns an empty name rather than
    /// null. DataFormat.Default writes it as a length-prefixed UTF-8 string.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    /// <summary>
    /// bHas is an int on the wire, not a bool, so any int value round-trips; 0 is the value left
    /// unwritten.
    /// </summary>
    private int _bHas;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="bHas", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bHas
    {
      get { return _bHas; }
      set { _bHas = value; }
    }
    private int _image;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="image", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int image
    {
      get { return _image; }
      set { _image = value; }
    }
    private string _tips = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tips
    {
      get { return _tips; }
      set { _tips = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this returns null if no unknown tags were read; with true it
    /// creates the store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
