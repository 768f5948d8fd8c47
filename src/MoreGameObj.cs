/*
 * Shows one entry of another game: its name and description, with the icon downloaded by
 * TextureUtils, which calls DownFinish on this object when done; a click opens the download
 * address.
 */
using UnityEngine;

public class MoreGameObj : MonoBehaviour,TextureDownEvent
{
    public UILabel lab_tell;
    public UITexture tex_icon;
    public UILabel lab_name;
    private string downurl;
    public void init(string name, string tell, string iconurl, string downurl)
    {
        this.downurl = downurl;
        lab_name.text = name;
        lab_tell.text = tell;
        TextureUtils.setTextureByUrl(this, iconurl, null);
    }
    public void ClickOnDownload()
    {
        Application.OpenURL(downurl);
    }

    public void DownFinish(Texture tex)
    {
        tex_icon.mainTexture = tex;
    }
}
