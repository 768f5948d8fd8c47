using UnityEngine;

/// <summary>
/// Callback of TextureUtils.setTextureByUrl: receives the downloaded texture.
/// </summary>
public interface TextureDownEvent {

	void DownFinish(Texture tex);
}
