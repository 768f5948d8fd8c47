/*
 * Host of the family window. ShowFamily(int) uses the player's family state to choose between
 * cached recommendations, cached data and a server request. ShowFamily(MFamily, body) replaces any
 * window named "UIFamily" with a fresh prefab that shows either the family page or the find/create
 * page.
 */
using UnityEngine;
using game;
using game.GFamily;

public class UIFamily : MonoBehaviour {

		public GameObject obj_family;
		public GameObject obj_find;

		public void ClickOnClose(){
				Destroy(this.gameObject);
		}

		public void updateFamilyRoles(){
				if (this.obj_family != null) {
						// The refresh is forwarded only when the family panel is assigned.
						this.obj_family.GetComponent<Family>().updateFamilyRoles();
				}
		}

		public static void ShowFamily(MFamily family,Msg_30_1_ body){
				GameObject obj = GameObject.Find("UIFamily");
				if (obj != null) {
						GameObject.Destroy(obj);
				}
				GameObject go = Instantiate(Resources.Load("Prefabs/UIFamily")) as GameObject;
				go.name = "UIFamily";
				UIFamily ui = go.GetComponent<UIFamily>();
				// A null family shows the find page filled from body; otherwise the family page is
				// filled from family.
				if (family == null) {
						ui.obj_family.SetActive(false);
						ui.obj_find.SetActive(true);
						ui.obj_find.GetComponent<UIFindFamily>().init(body);
				}else{
						ui.obj_family.SetActive(true);
						ui.obj_find.SetActive(false);
						ui.obj_family.GetComponent<Family>().init(family);
				}
				go.transform.localScale = new Vector3(1,1 ,1);
				go.transform.localPosition = new Vector3(0,0,0);
		}


		public void ClickOnSeeGongXian(){
				HandleMessage.SendSeeFamilyButTell(3,Game.role.roleObj.familyId);
		}

		public static void ShowFamily(int familyId) {
				// Id 0 has three paths. With no family: show the cached tuiJianFamily, or send a
				// find request with 0. In a family whose data is cached: send 30/22 and stop.
				// Otherwise: fall through with the player's own id. A nonzero id goes straight to
				// SendSeeFamily.
				if (familyId == 0) {
						if (Game.role.roleObj.familyId == 0) {
								if (Game.role.tuiJianFamily != null) {
										UIFamily.ShowFamily(null, Game.role.tuiJianFamily);
								} else {
										HandleMessage.SendFindFamily(DontDestroy.game, 0);
								}
								return;
						} else {
								if (Game.role.family != null) {
										HandleMessage.sendMsg(DontDestroy.game, 30, 22);
										return;
								}
								familyId = Game.role.roleObj.familyId;
						}
				}//familyId=0代表查看推荐家族

				HandleMessage.SendSeeFamily(DontDestroy.game, familyId);
		}

}
