// Stand-in for NGUI's buttons (UIWidgetContainer, UIButtonColor, UIButton, UIButtonMessage): button state only; the host calls the click targets.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }

    State mState = State.Normal;

    public State state { get { return mState; } set { SetState(value, false); } }

    public virtual void SetState(State state, bool instant) { mState = state; }
}

public class UIButton : UIButtonColor
{
    public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);

    // Enabled while the component is enabled and its collider (if any) is enabled, as in NGUI.
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }
}

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;
}
