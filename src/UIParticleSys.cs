using UnityEngine;

/// <summary>
/// Main-scene particle effect, tinted with the colour the server set (Game.role.praticleColor).
/// </summary>
public class UIParticleSys : MonoBehaviour {

	public UISprite spx_particle;

	public void init()
	{
		spx_particle.color = CommonUtils.getColorByLong(Game.role.praticleColor);
	}
}
