/*
 * Shows one sign-in calendar cell: the day number, a claimed mark and a today mark.
 */
using UnityEngine;
using game;

public class QianDaoObj : MonoBehaviour
{
    public GameObject obj_today;
    public UILabel lab_day;
    public GameObject obj_has;

    public void init(int day, bool showHas, bool showToday)
    {
        lab_day.text = day.ToString();
        if (showHas)
        {
            obj_has.SetActive(true);
        }
        else
        {
            obj_has.SetActive(false);
        }
        if (showToday)
        {
            obj_today.SetActive(true);

        }
        else
        {
            obj_today.SetActive(false);
        }
    }
}
