// Stand-in for NGUI's UIInput: the typed value (mirrored to its label); Submit sends OnSubmit to the object's scripts.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public int characterLimit;
    string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            mValue = value ?? "";
            if (label != null) label.text = mValue;
        }
    }

    public bool isSelected { get; set; }

    // Host helper: what pressing Enter in the field does.
    public void Submit() { gameObject.SendMessage("OnSubmit"); }
}
