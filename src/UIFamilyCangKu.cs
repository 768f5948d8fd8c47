/*
 * Donation window for the family warehouse. It shows the family's beans, parses the input as a
 * positive integer and sends it as a donation. ShowCangKu opens at most one window with this name.
 */
using UnityEngine;

public class UIFamilyCangKu : MonoBehaviour {

		public UIInput mInput;

		//拥有的豆豆
		public UILabel lab_dou;

		//捐献家族
		public void submit(){
				// Empty input does nothing. Non-numeric input, or a number too large for int,
				// reaches the catch and shows the enter-amount tip. Zero or a negative number such
				// as "-5" shows the greater-than-zero tip.
				if (!string.IsNullOrEmpty (mInput.value)) {
						try{
								if(mInput.value.Length <= 0){
										DontDestroy.ShowTips("请您输入大于0的数字");
										return;
								}
								int dou = int.Parse(mInput.value);
								if(dou <= 0){
										DontDestroy.ShowTips("请您输入大于0的数字");
										return;
								}
								HandleMessage.SendFamilyJuanZeng(DontDestroy.game , dou);
						}catch (System.Exception) { 
								DontDestroy.ShowTips("请您输入捐献豆豆数额");
						}
				}
		}

		public void init(){
				if (Game.role.family != null) {
						// Without family data, the bean label keeps its prefab text.
						this.lab_dou.text = "欢乐豆:"+Game.role.family.dou;
				}
		}

		public void ClickOnClose(){
				Destroy (this.gameObject);
		}
	
		public static void ShowCangKu(){
				GameObject thisObj = GameObject.Find ("UIFamilyCangKu");
				// An open window is left as it is; it is not re-initialised.
				if (thisObj != null) {
						return;
				}
				GameObject obj = Instantiate(Resources.Load("Prefabs/UIFamilyCangKu")) as GameObject;
				obj.name = "UIFamilyCangKu";
				obj.GetComponent<UIFamilyCangKu>().init();
				obj.transform.localScale = new Vector3(1,1 ,1);
				obj.transform.localPosition = new Vector3(0,0,0);
		}
}
