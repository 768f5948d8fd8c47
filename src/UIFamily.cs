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
						this.obj_family.GetComponent<Family>().updateFamilyRoles();
				}
		}

		/// <summary>
		/// Always replaces any screen named "UIFamily". A null family shows the find/create panel
		/// filled from body; otherwise body is not used.
		/// </summary>
		public static void ShowFamily(MFamily family,Msg_30_1_ body){
				GameObject obj = GameObject.Find("UIFamily");
				if (obj != null) {
						GameObject.Destroy(obj);
				}
				GameObject prefab = Instantiate(Resources.Load("Prefabs/UIFamily")) as GameObject;
				prefab.name = "UIFamily";
				UIFamily ayt = prefab.GetComponent<UIFamily>();
				if (family == null) {
						ayt.obj_family.SetActive(false);
						ayt.obj_find.SetActive(true);
						ayt.obj_find.GetComponent<UIFindFamily>().init(body);
				}else{
						ayt.obj_family.SetActive(true);
						ayt.obj_find.SetActive(false);
						ayt.obj_family.GetComponent<Family>().init(family);
				}
				prefab.transform.localScale = new Vector3(1,1 ,1);
				prefab.transform.localPosition = new Vector3(0,0,0);
		}


		public void ClickOnSeeGongXian(){
				HandleMessage.SendSeeFamilyButTell(3,Game.role.roleObj.familyId);
		}

		/// <summary>
		/// An id of 0 means "my family or a recommendation". A player with no family gets the
		/// cached recommendation, or a find request with id 0 when none is cached. A member whose
		/// family data is already loaded sends message 30/22 instead of fetching the family again.
		/// </summary>
		public static void ShowFamily(int familyId) {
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
