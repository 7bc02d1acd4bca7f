/*
 * Rinses the suds. Unlike the other tools, the press state comes through the public showerPressed
 * and showerReleased methods rather than OnPress. While pressed and touching Suds, each physics
 * step takes 0.005 off the suds alpha and adds it to the water drops and the progress bar. The
 * sprite is also flipped and the spray is moved so it points toward the centre from whichever side
 * the shower is on.
 */
using UnityEngine;

public class ApplyShower : MonoBehaviour 
{
   
	public GameObject waterDrops;
	private bool pressed = false;
	public ParticleEmitter showerParticles;
	private Vector3 particleLeft;
	private Vector3 particleRight;
	public GameObject lips;
	public GameObject guesture;
	public UIProgressBar progressBar;

	// Use this for initialization
	void Start () 
	{
		progressBar.value = 0;
		progressBar.gameObject.SetActive(true);
		// These are the spray start points in the shower's local space for its two sides;
		// OnTriggerStay picks one on every step.
		particleLeft = new Vector3(-43,-68,0);
		particleRight = new Vector3(161,-61,0);
	}

	public void showerPressed()
	{
		guesture.SetActive(false);
		showerParticles.emit = true;
		Singleton<SoundManager>.Instance.PlayShowerSound();
		pressed = true;
	}
	public void showerReleased()
	{
		Singleton<SoundManager>.Instance.StopInGameLoop();
		showerParticles.emit = false;
		pressed = false;
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Suds" && pressed)
		{
			if (gameObject.transform.position.x > 0)
			{
				gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Nothing;
				Vector3 particlevelocity = new Vector3(-0.5f,0,0);
				showerParticles.gameObject.transform.localPosition = particleLeft;
				showerParticles.gameObject.GetComponent<EllipsoidParticleEmitter>().worldVelocity = particlevelocity;
			}
			else
			{
				gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Horizontally;
				Vector3 particlevelocity = new Vector3(0.5f,0,0);
				showerParticles.gameObject.transform.localPosition = particleRight;
				showerParticles.gameObject.GetComponent<EllipsoidParticleEmitter>().worldVelocity = particlevelocity;
			}
			other.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
			waterDrops.gameObject.GetComponent<UITexture>().alpha += 0.005f;
			progressBar.value+=0.005f;
			// The rinse ends once the suds alpha falls below 0.009, which takes about 199 steps
			// from an alpha of 1. The parent object is hidden, not just this one.
			if (other.gameObject.GetComponent<UITexture>().alpha < 0.009f)
			{
                Singleton<SoundManager>.Instance.StopInGameLoop();
				lips.SetActive(true);
				Invoke("deactiveLips",2f);
				EmitShineParticles.Instance.EmitTheParticles();
				SendMessageUpwards("EnablewashingItem","Towel");
				progressBar.value = 0;
				progressBar.gameObject.SetActive(false);
				transform.parent.gameObject.SetActive(false);
			}	
		}
	}
	public void deactiveLips()
	{
		lips.SetActive(false);
	}
}
