using UnityEngine;

public class EmitShineParticles : Singleton<EmitShineParticles>
{
	public ParticleEmitter shineParticles;

	public void EmitTheParticles()
	{
		shineParticles.Emit();
	}
}
