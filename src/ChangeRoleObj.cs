/*
 * Fills one row of the role-switch list from an MChangeRoleObj, adds a head icon, and shows one of
 * three states. The states are an empty slot, the role currently logged in, or another role that
 * can be switched to or deleted. The row keeps the role's uid and name so its click handlers can
 * act on that role. Deletion is only requested through the owning UIInfoChangeRole, which receives
 * the confirmation text and the uid. Login is sent straight to the server.
 */
using game;
using UnityEngine;

public class ChangeRoleObj : MonoBehaviour
{
    public GameObject obj_hasrole;
    public GameObject obj_hasnone;
    public GameObject obj_butChange;
    public GameObject obj_curRole;
    public GameObject obj_del;
    public GameObject prefab_head;
    public UILabel lab_name;
    public Transform tran_head;
    public UILabel lab_level;
    public UILabel lab_winret;
	public UILabel lab_viplen;
    /// <summary>
    /// A uid of 0 marks an empty slot; init and the click handlers all rely on this value.
    /// </summary>
    private long uid;
    /// <summary>
    /// Holds the role's name for the delete prompt; it hides the inherited object name, so inside
    /// this class name means the role, not the GameObject.
    /// </summary>
    private string name;
	private UIInfoChangeRole uiChangeRole;


    /// <summary>
    /// Must run before any click handler, since it stores the parent window and the uid they use.
    /// </summary>
    public void init(UIInfoChangeRole uiChangeRole, MChangeRoleObj obj)
    {
        this.uiChangeRole = uiChangeRole;
        uid = obj.uid;
        name = obj.name;
        lab_name.text = obj.name;
        lab_level.text = "等级：" + obj.level ;
		lab_viplen.text =  "VIP剩余："+obj.viplen+"天";
        // winNum is printed as it stands followed by a percent sign, so it is taken to be a
        // percentage already, not a count of wins.
        lab_winret.text = "胜率：" + obj.winNum  + "%";


        GameObject head = Instantiate(prefab_head) as GameObject;
        head.transform.parent = tran_head;
        head.transform.localPosition = new Vector3(0, 0, 0);
        head.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
		int viplevel = 0;
		// The VIP badge depends on days remaining, not on level alone; a role with viplevel 3 but
		// viplen 0 passes level 0, so HeadObj hides the badge.
		if (obj.viplen > 0)
        {
				viplevel = obj.viplevel;
		}
		head.transform.GetComponent<HeadObj>().init(obj.uid, obj.sex, obj.head,viplevel, "mainheadbg");

        if (obj.uid == 0)
        {//角色不存在
            obj_hasrole.SetActive(false);
            obj_hasnone.SetActive(true);
            obj_del.SetActive(false);
        }
        else
        {//角色存在
            obj_hasrole.SetActive(true);
            obj_hasnone.SetActive(false);
            // Compares against the logged-in role, so that role can neither switch to itself nor
            // be deleted.
            if (obj.uid == Game.role.roleObj.uid)
            {//当前登录的角色
                obj_butChange.SetActive(false);
                obj_curRole.SetActive(true);
                obj_del.SetActive(false);
            }
            else
            {//不是当前登录的角色
                obj_butChange.SetActive(true);
                obj_curRole.SetActive(false);
                obj_del.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 点击事件·删除角色
    /// </summary>
    public void ClickOnDel()
    {
        string tips = "您确定要删除角色【" + name + "】吗？删除后将不能恢复，请您慎重考虑！";
        // Only hands the prompt and uid to the parent window; the deletion itself is not sent from
        // this row.
        uiChangeRole.showDelTips(tips, uid);
    }
    /// <summary>
    /// 点击事件·登录角色
    /// </summary>
    public void ClickOnLogin()
    {
        // Switching is refused unless the active scene is "MainScene"; any other scene only gets a
        // tip and no request.
        if (!Application.loadedLevelName.Equals("MainScene"))
        {
            DontDestroy.ShowTips("该界面不支持角色切换，请您退回到选区界面使用该操作！");
            return;
        }

        HandleMessage.SendChangeRoleLogin(DontDestroy.game,uid);
    }
    /// <summary>
    /// 点击事件·头像
    /// </summary>
    public void ClickOnHead()
    {
        UISeeOther.SeeOther(DontDestroy.game, uid);
    }
}
