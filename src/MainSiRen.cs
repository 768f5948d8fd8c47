/*
 * Backs the private-room panel. MainMenu.openCreateRoom calls setRoomId to prefill the room
 * number, cap the input length and remember the room type, which the create button later passes
 * on. Submit sends a join request for a numeric room id, and Update rewrites the room-card count
 * every frame.
 */
using UnityEngine;
public class MainSiRen : MonoBehaviour {

    public UIInput mInput;
    public UILabel lab_fangKa;
	// Use this for initialization
	void Start () 
    {
        
	}

    long types;//需要创建的房间类型
    public void setRoomId(int roomId, int limitNum, long types)
    {
        if (roomId > 0)
            mInput.value = roomId.ToString();

        // The input defaults to 4 characters; a positive limitNum overrides it, so 6 allows six
        // characters.
        int numLimit = 4;
        if (limitNum > 0)
            numLimit = limitNum;
        mInput.characterLimit = numLimit;

        this.types = types;
    }
    /*----------  点击事件   -----------*/
    //创建
    public void ClickOnCreate()
    {
        UISetCreate.showSetCreate(this.types);
    }
    //帮助
    public void ClickOnHelp()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 17);
    }
    //提交
    public void ClickOnSubmit()
    {
        if (!string.IsNullOrEmpty(mInput.value))
        {
            int roomId = 0;
            // Non-numeric or out-of-range text fails TryParse and nothing is sent and no tip
            // appears; only an empty box shows the prompt.
            if (int.TryParse(mInput.value, out roomId))
            {
                HandleMessage.SendGoShareServer(DontDestroy.game, 5, roomId, 0);
            }
        }
        else
        {
            DontDestroy.ShowTips("请您输入要加入的房间号！");
        }
    }
    //点击房卡
    public void ClickOnFangKa()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 18);
    }

    void Update()
    {
        lab_fangKa.text = Game.role.roleObj.fangKaNum.ToString();
    }
}
