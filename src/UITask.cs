/*
 * Lists the player's tasks in a grid. Start spawns one TaskObj row for each entry of
 * Game.role.taskList and then asks the grid to reposition. ShowTask sends one of two messages,
 * chosen by whether that list has been loaded yet.
 */
using UnityEngine;

public class UITask : MonoBehaviour {

	public Transform listTran;
	public GameObject TaskObjPrefab;

	// Use this for initialization
	void Start () {
		if(Game.role.taskList==null){
			return;
		}
		for(int i=0;i<Game.role.taskList.Count;i++){
			game.Task obj = Game.role.taskList[i];
			GameObject taskObj = GameObject.Instantiate(TaskObjPrefab) as GameObject;
			taskObj.transform.parent = listTran;
			taskObj.transform.localScale = new Vector3 (1, 1, 1);
			if(taskObj!=null){
				taskObj.GetComponent<TaskObj>().init(this,obj);
			}
		}
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}

	public void ClickOnClose()
	{
		GameObject.Destroy(gameObject);
	}
	
	public void ClickOnVip()
	{
		MainStore.ShowStore(1);
	}



    //显示任务
	public static void ShowTask()
	{
        if (Game.role.taskList == null)
        {
            //向服务端请求任务
            HandleMessage.sendMsg(DontDestroy.game, 10, 31, null);
        }
        else
        {
            // This is sent once the list exists, and it uses a different message code from the
            // first request.
            HandleMessage.sendMsg(DontDestroy.game, 10, 32, null);
        }
    }
}
