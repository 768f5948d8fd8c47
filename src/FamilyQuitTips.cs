/*
 * Quit confirmation created by FamilyOurButs. Confirming sends the Op_Go family operation. Both
 * buttons destroy the prompt, which lets FamilyOurButs create a new one later.
 */
using UnityEngine;

public class FamilyQuitTips : MonoBehaviour {
	public void ClickOnTrueQuitFamily() {
		HandleMessage.sendMsg(DontDestroy.game, (int)ProtoCs.FamilyMsgType.OP_FAMILY, (int)ProtoCs.FamilyOpType.Op_Go, null);
		ClickOnCloseTips();
	}
	
	public void ClickOnCloseTips() {
		Destroy(base.gameObject);
	}
}
