// Stand-in for NGUI's UIGrid, UIProgressBar and UISlider: the grid lays its active children out in cells; the slider holds a value.
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine = 0;
    public bool repositionNow = false;

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        int x = 0, y = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

public class UIProgressBar : UIWidgetContainer { }

public class UISlider : UIProgressBar
{
    public float sliderValue { get; set; } = 1f;
}
