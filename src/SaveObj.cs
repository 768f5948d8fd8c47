
/// <summary>
/// Locally persisted login and settings record (Role.saveObj). Sound flags are inverted:
/// openMusic/openVoice 0 = on, 1 = off.
/// </summary>
public class SaveObj {

	/// <summary>Last logged-in uid ("data_uid").</summary>
	public long uid;
	/// <summary>Bound phone, 0 = none ("data_phone").</summary>
	public long phone;
	/// <summary>MD5 of the password ("data_pw").</summary>
	public string pw;
	/// <summary>Chosen server id ("set_serverid").</summary>
	public int sreverId;
	/// <summary>Invisible mode 0/1 ("set_yinshen").</summary>
	public int bYinShen;
	/// <summary>"set_music".</summary>
	public int openMusic;
	/// <summary>"set_yinxiao".</summary>
	public int openVoice;
	/// <summary>Last chosen area ("set_beforqu").</summary>
	public int beforqu;
}
