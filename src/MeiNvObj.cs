/*
 * Hides the contact object when the client version is ahead of the server and the whole object
 * when Game.plamId is 0, and Update makes the picture slowly grow and shrink by counting frames.
 */
using UnityEngine;

public class MeiNvObj : MonoBehaviour {
    public UITexture meinv;//美女图数据
    private int count = 0;
    public GameObject obj_contact;
    void Start()
    {
        if (Game.version > Game.role.curSevVersion)
        {
            obj_contact.SetActive(false);
        }
        if (Game.plamId == 0)
        {
            gameObject.SetActive(false);
        }
    }
	void Update () {
        // count cycles from -100 to 180: width grows by 1 at 0, 20 and 40 and shrinks by 1 at 140,
        // 160 and 180, so the net change per cycle is zero.
        if (count >= 0 && count < 50 && count % 20 == 0)
        {
            meinv.width++;
        }
        else if (count > 130 && count % 20 == 0)
        {
            meinv.width--;
        }
        count++;
        if (count > 180)
        {
            // The restart at -100 adds a pause of 100 frames before the next growth step.
            count = -100;
        }
	}
}
