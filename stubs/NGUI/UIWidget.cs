// Stand-in for NGUI's widgets (UIRect, UIWidget, UIBasicSprite, UISprite, UILabel, UITexture): components that hold their state, nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour { }

public class UIWidget : UIRect
{
    public Color color { get; set; } = Color.white;
    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;

    public virtual void MakePixelPerfect() { }
}

public abstract class UIBasicSprite : UIWidget { }

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; } = "";
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
    public int maxLineCount { get; set; }
    public int fontSize { get; set; } = 16;
}
