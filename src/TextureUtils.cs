using UnityEngine;

/// <summary>
/// Downloads images from a url for widgets that show remote icons.
/// </summary>
public static class TextureUtils {

	/// <summary>
	/// GETs the image at url and hands a texture named after the url to listener.DownFinish;
	/// nothing is called when the download fails. The picture is not decoded (there is no
	/// renderer). extra is unused (callers pass null).
	/// </summary>
	public static void setTextureByUrl(TextureDownEvent listener, string url, object extra)
	{
		if (listener == null || string.IsNullOrEmpty(url) || string.IsNullOrEmpty(net.GHttp.getStrByUrl(url)))
		{
			return;
		}
		Texture tex = new Texture();
		tex.name = url;
		listener.DownFinish(tex);
	}
}
