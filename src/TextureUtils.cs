using System;
using System.Net.Http;
using UnityEngine;

/// <summary>
/// Downloads images from a url for widgets that show remote icons.
/// </summary>
public static class TextureUtils {

	private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

	/// <summary>
	/// GETs the image at url and hands a texture named after the url to listener.DownFinish;
	/// nothing is called when the download fails. extra is unused (callers pass null).
	/// </summary>
	public static void setTextureByUrl(TextureDownEvent listener, string url, object extra)
	{
		if (listener == null || string.IsNullOrEmpty(url))
		{
			return;
		}
		byte[] data = null;
		try
		{
			using (HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult())
			{
				if (response.IsSuccessStatusCode)
				{
					data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				}
			}
		}
		catch (Exception)
		{
			data = null;
		}
		if (data == null || data.Length == 0)
		{
			return;
		}
		Texture tex = new Texture();
		tex.name = url;
		listener.DownFinish(tex);
	}
}
