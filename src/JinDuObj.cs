/*
 * Draws a progress bar by sizing a fill sprite against its background, with an optional
 * "value/max" label.
 */
using game;
using UnityEngine;

public class JinDuObj : MonoBehaviour
{
    public UISprite spx_bg;
    public UISprite spx_jindu;
    public UILabel lab_tell;

    public void setJinDu(int jindu, int max, bool bShowStr)
    {
        if (jindu != 0)
        {
            spx_jindu.gameObject.SetActive(true);
            spx_jindu.transform.localPosition = new Vector3(-spx_bg.width / 2f, 0, 0);
            spx_jindu.height = spx_bg.height - 2;
            // Integer math, e.g. a width of 200 with 3 of 10 gives 60. Values over max are clamped
            // to the full width.
            int width = spx_bg.width * jindu / max;
            if (width > spx_bg.width)
            {
                width = spx_bg.width;
            }
            spx_jindu.width = width;
        }
        else
        {
            spx_jindu.gameObject.SetActive(false);
        }

        if (bShowStr)
        {
            lab_tell.gameObject.SetActive(true);
            lab_tell.text = (jindu + "/" + max);
            // The label's font size follows the bar's height, with 10 pixels less.
            lab_tell.fontSize = spx_bg.height - 10;
        }
        else
        {
            lab_tell.gameObject.SetActive(false);
        }
    }
}
