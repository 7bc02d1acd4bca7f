/*
 * Pours shampoo. When the bottle touches the Suds target it locks in place, tweens beside the
 * target, tilts, and starts the lotion particles and the drop sound. 2.5 s later Activespongue
 * stops the sound and particles, shows the shampoo sponge and hides the bottle.
 */
using UnityEngine;

public class ApplyShampu : MonoBehaviour 
{
	public GameObject shampuSpongue;
	public ParticleEmitter LotionParticles;
	public GameObject guesture;
	private bool pressed = false;
	// Use this for initialization
	void Start () 
	{

	}
	void OnPress (bool isPressed)
	{
		if(isPressed)
		{
			guesture.SetActive(false);
			pressed = true;
		}
		else
		{
			pressed = false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Suds")
		{
			// Disabling the collider and drag prevents a second Suds contact from scheduling
			// Activespongue again.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<UIDragObject>().enabled = false;
			Vector3 position = new Vector3(other.transform.position.x + 0.15f, other.transform.position.y + 0.3f, 0);
			TweenPosition.Begin(gameObject,0.7f,position,true);
			gameObject.GetComponent<TweenRotation>().ResetToBeginning();
			gameObject.GetComponent<TweenRotation>().PlayForward();
			LotionParticles.emit = true;
            Singleton<SoundManager>.Instance.PlayDropSound();
			Invoke("Activespongue",2.5f);
		}
	}
	void Activespongue()
	{
        Singleton<SoundManager>.Instance.StopInGameLoop();
		shampuSpongue.SetActive(true);
		LotionParticles.emit = false;
		gameObject.SetActive(false);
	}
}
