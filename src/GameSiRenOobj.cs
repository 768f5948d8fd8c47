/*
 * Shows the host panel for a room tied to a build. init copies the build's name, count and room
 * number into labels, and the two show methods switch between the waiting layout and the in-game
 * layout. Update refreshes the count and, once per second, counts build.lenTime down. The build is
 * a reference held by the caller, so that decrement changes the caller's object too.
 */
using UnityEngine;
using game.GRoom;

public class GameSiRenOobj : MonoBehaviour {

		public GameObject obj_fangZhu;

		public GameObject obj_fangKa;
	
		public GameObject obj_sirenObj;

		public UILabel lab_fangZhu;

		public UILabel lab_fangKaNum;

		public UILabel lab_fangNO;

		public UILabel lab_lenTime;

		/// <summary>
		/// Tick timestamp of the last one-second step. init resets it, so the first decrement comes
		/// at least a full second after init.
		/// </summary>
		private long beforTime = System.DateTime.Now.Ticks;

		public MBuildObj build;

		private UIRoom uiRoom;

		// Use this for initialization
		void Start () {
	
		}

		public void init(MBuildObj build, UIRoom room){
				this.build = build;
				this.uiRoom = room;
				this.lab_fangZhu.text = build.buildName;
				this.lab_fangKaNum.text = build.lenNum.ToString();
				this.lab_fangNO.text = "房间号:" + build.roomNO;
				this.beforTime = System.DateTime.Now.Ticks;
		}

		public void showEnterSiRenRoom(){
				obj_sirenObj.SetActive(true);
				obj_fangZhu.SetActive(true);
				lab_fangNO.gameObject.SetActive(true);
				obj_fangKa.SetActive(true);
				// The waiting layout places the card panel at y -140; showGameing moves it to y 0.
				obj_fangKa.transform.localPosition = new Vector3(-60,-140,0);
		}

		public void showGameing(){
				obj_sirenObj.SetActive(true);
				obj_fangKa.SetActive(true);
				obj_fangKa.transform.localPosition = new Vector3(-60,0,0);
				this.lab_fangKaNum.text = build.lenNum.ToString();
				this.obj_fangZhu.SetActive(false);
				this.lab_fangNO.gameObject.SetActive(false);
		}

		public void setAllFalse(){
				this.obj_sirenObj.SetActive(false);
				this.lab_fangNO.gameObject.SetActive(false);
		}

		// Update is called once per frame
		void Update () {
	        // The count label is refreshed every frame while it is active, even after lenTime has
	        // run out.
	        if(build!=null && this.lab_fangKaNum.gameObject.activeSelf){
				this.lab_fangKaNum.text = build.lenNum.ToString();
				}
				if (build == null ||build.lenTime <= 0) {
						return;
				}
				long now = System.DateTime.Now.Ticks;
				// Fractional seconds are dropped, because beforTime is reset to now after each
				// step.
				int seconds = (int)((now - beforTime) / System.TimeSpan.TicksPerSecond);
				if (seconds < 1) {
						return;
				}
				this.beforTime = now;
				if (!this.lab_lenTime.gameObject.activeSelf) {
						this.lab_lenTime.gameObject.SetActive(true);
				}
				if (build.lenTime > 0) {
						build.lenTime --;
				}
				// CommonUtils.getLenTime formats the remaining time. When it reaches zero the
				// label is hidden, and from the next frame the guard above returns early.
				this.lab_lenTime.text = CommonUtils.getLenTime(build.lenTime);
				if (build.lenTime <= 0) {
						this.lab_lenTime.gameObject.SetActive(false);
				}
		}
}
