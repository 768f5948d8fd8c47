/*
 * Fills one task row in a UITask list. Tasks whose id divided by ten is 2 (ids 20 to 29) are shown
 * as recharge offers with a recharge button. All other tasks are shown as progress tasks, with a
 * reward text and either a finished mark or a progress bar. ClickOnChongZhi opens the recharge
 * store and closes the owning UITask.
 */
using UnityEngine;
using game;

public class TaskObj : MonoBehaviour {

	public UILabel lab_title;
	public UILabel lab_tell;
	public UILabel lab_award;
	public GameObject spx_finish;
	public GameObject obj_finish;
	public GameObject but_task;
	public GameObject obj_jindu;
	public GameObject obj_vipaward;
	public GameObject obj_douaward;
	public GameObject obj_goldaward;

	public GameObject prefab_jindu;
	private UITask uiTask;

	void Start () {
	
	}

	public void init (UITask uiTask, Task task) {
		this.uiTask = uiTask;
		lab_title.text = task.title;
		lab_tell.text = task.info;

		if(task.id/10 == 2){
			obj_jindu.SetActive (false);
			but_task.SetActive (true);

			// Task 20 advertises membership, while the other recharge tasks show the gold reward.
			if(task.id == 20){
				obj_vipaward.SetActive (true);
				obj_douaward.SetActive (false);
				obj_goldaward.SetActive (false);
				lab_award.text = "送会员啦！";
			}else{
				obj_vipaward.SetActive (false);
				obj_douaward.SetActive (false);
				obj_goldaward.SetActive (true);
				lab_award.text = "多充多送！";
			}

			spx_finish.gameObject.SetActive (false);
			lab_tell.transform.localPosition = new Vector3(0,-160,0);
		}else{
			obj_vipaward.SetActive (false);
			obj_douaward.SetActive (true);
			obj_goldaward.SetActive (false);
			but_task.SetActive (false);

			string award = "奖励"+task.award;
			// awardType 2 and 3 name their own units, and any other value is read as beans: an
			// award of 500 with type 1 reads "奖励500豆".
			if( task.awardType == 2 ){
				award +="欢乐币";
			}else if(task.awardType ==3 ){
				award +="天会员";
			}else{
				award +="豆";
			}
			lab_award.text = award;

			// A task counts as done once finishNum reaches reqNum. Otherwise a progress bar is
			// built under obj_finish and given both counts.
			if(task.finishNum >= task.reqNum){
				spx_finish.SetActive (true);
				obj_finish.SetActive (false);
			}else{
				obj_finish.SetActive (true);
				spx_finish.SetActive (false);
				GameObject jindu = GameObject.Instantiate(prefab_jindu) as GameObject;
				jindu.transform.parent = obj_finish.transform;
				jindu.GetComponent<UISprite>().width = 300;
				jindu.GetComponent<UISprite>().height = 50;
				jindu.transform.localScale = new Vector3(1,1,1);
				jindu.transform.localPosition = new Vector3(0,0,0);
				jindu.GetComponent<JinDuObj>().setJinDu(task.finishNum, task.reqNum, true);
			}
		}
	}

	public void ClickOnChongZhi(){
		MainStore.ShowChongZhi();
		Destroy(uiTask.gameObject);
	}

}
