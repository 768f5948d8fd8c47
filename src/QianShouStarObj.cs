/*
 * Keeps the player's uid only when the player is one of the two uids given, else 0, and sends that
 * value when the star is clicked.
 */
using UnityEngine;
using game;

public class QianShouStarObj : MonoBehaviour
{
    private long uid;
    public void init(long uid1, long uid2)
    {
        uid = 0;
        if (uid1 == Game.role.roleObj.uid || uid2 == Game.role.roleObj.uid)
        {
            uid = Game.role.roleObj.uid;
        }
    }
    public void ClickOnStar()
    {
        HandleMessage.SendGetQisnShouStarTell(DontDestroy.game, uid);
    }
}
