
namespace ProtoCs
{
	/// <summary>
	/// Event groups (event1 of HandleMessage.sendMsg).
	/// </summary>
	public enum FamilyMsgType
	{
		OP_FAMILY = 30,
	}

	/// <summary>
	/// Family sub-codes (event2) the server answers: 23 claims the family welfare (answered by the
	/// 30_23 countdown reply), 10 leaves the family.
	/// </summary>
	public enum FamilyOpType
	{
		Op_Go = 10,
		Op_GetFisrt = 23,
	}
}
