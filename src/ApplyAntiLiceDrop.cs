/*
 * Drives the anti-lice drop step. While the press is held, each physics step spent touching an
 * object tagged AntiLice adds 0.005 to that object's alpha and to the progress bar. Once the alpha
 * passes 1, the drop turns off its own collider and texture and fades the target. Two seconds
 * later LiceFalling drops the lice, shows the lips, asks ancestors to enable the Shampu item and
 * hides the drop.
 */
using UnityEngine;

public class ApplyAntiLiceDrop : MonoBehaviour
{
	private bool pressed = false;
	public GameObject[] lices;
	public GameObject lips;
	public GameObject guesture;
	public UIProgressBar progressBar;
	
	// Use this for initialization
	void Start () 
	{
		progressBar.value=0;
		progressBar.gameObject.SetActive(true);
	}
	
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			guesture.SetActive(false);
			Singleton<SoundManager>.Instance.PlayAntiLiceSound();
			pressed = true;
	
		}
		else
		{
			Singleton<SoundManager>.Instance.StopInGameLoop();
			pressed = false;
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "AntiLice" && pressed)
		{
			other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
			progressBar.value+=0.005f;
			
			if (other.gameObject.GetComponent<UITexture>().alpha > 1f)
			{
                Singleton<SoundManager>.Instance.StopInGameLoop();
				// Turning the collider off stops further trigger calls, so LiceFalling is
				// scheduled only once and not on every following step.
				gameObject.GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<UITexture>().mainTexture = null;
				other.gameObject.GetComponent<TweenAlpha>().PlayForward();
				Invoke("LiceFalling",2);
			}	
		}
	}
	public void LiceFalling()
	{
		for (int i=0; i < lices.Length; i ++)
		{
			lices[i].gameObject.GetComponent<Rigidbody>().useGravity = true;	
		}
		EmitLiceKillingParticle.Instance.EmitTheParticles();
		SendMessageUpwards("EnablewashingItem","Shampu");
		lips.SetActive(true);
		Invoke("deactiveLips",2f);
		progressBar.value = 0f;
		progressBar.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
	public void deactiveLips()
	{
		lips.SetActive(false);
	}
}
