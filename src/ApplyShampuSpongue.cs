/*
 * Scrubs with the shampoo sponge. Holding the press starts the bubbles and the sound. Each physics
 * step on the Suds target adds 0.005 to its alpha, takes the same amount off the dirt and flyaway
 * hair, and advances the progress bar. When the suds alpha passes 1, the sponge stops the bubbles,
 * shows shine and lips, enables the Shower item, tells myscrollview's ancestors to go to the next
 * page and hides itself.
 */
using UnityEngine;

public class ApplyShampuSpongue : MonoBehaviour 
{
	public GameObject dirt;
	public UITexture flyawayHairs;
	public GameObject myscrollview;
	
	private bool pressed = false;
	public GameObject lips;
	public ParticleEmitter bubbleParticles;
	public GameObject guesture;
	public UIProgressBar progressBar;

	// Use this for initialization
	void Start () 
	{
		progressBar.value = 0;
		progressBar.gameObject.SetActive(true);
	}
	
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			guesture.SetActive(false);
            Singleton<SoundManager>.Instance.PlayShampuSound();
			bubbleParticles.emit = true;
			pressed = true;

		}
		else
		{
            Singleton<SoundManager>.Instance.StopInGameLoop();
			pressed = false;
			bubbleParticles.emit = false;
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Suds" && pressed)
		{
			other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
			dirt.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
			flyawayHairs.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
			progressBar.value+=0.005f;
			
			if (other.gameObject.GetComponent<UITexture>().alpha > 1f)
			{
                Singleton<SoundManager>.Instance.StopInGameLoop();
				lips.SetActive(true);
				Invoke("deactiveLips",2f);
				bubbleParticles.emit = false;
				EmitShineParticles.Instance.EmitTheParticles();
				SendMessageUpwards("EnablewashingItem","Shower");
				myscrollview.SendMessageUpwards("NextPage");
				progressBar.value = 0;
				progressBar.gameObject.SetActive(false);
				gameObject.SetActive(false);
			}	
		}
	}
		
	public void deactiveLips()
	{
		lips.SetActive(false);
	}
}
