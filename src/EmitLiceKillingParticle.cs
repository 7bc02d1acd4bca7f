using UnityEngine;

public class EmitLiceKillingParticle : Singleton<EmitLiceKillingParticle>
{
	public ParticleEmitter liceKillingParticles;

	public void EmitTheParticles()
	{
		liceKillingParticles.Emit();
	}
}
