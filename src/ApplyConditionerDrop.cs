/*
 * Works the conditioner drop the same way as the anti-lice drop. A held press plus contact with
 * the DummyConditioner target adds 0.005 per physics step to the target's alpha and to the
 * progress bar. When the alpha passes 1, the drop fades the target, and one second later
 * Deactivate emits shine particles, shows the lips for two seconds, asks ancestors to enable the
 * Dryer item and hides the drop.
 */
using UnityEngine;

public class ApplyConditionerDrop : MonoBehaviour {
	private bool pressed = false;		
	public GameObject lips;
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
            Singleton<SoundManager>.Instance.PlayShampuSound();
			guesture.SetActive(false);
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
		if (other.gameObject.tag == "DummyConditioner" && pressed)
		{
			other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
			progressBar.value+=0.005f;

			if (other.gameObject.GetComponent<UITexture>().alpha > 1f)
			{
                Singleton<SoundManager>.Instance.StopInGameLoop();
				gameObject.GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<UITexture>().mainTexture = null;
				other.gameObject.GetComponent<TweenAlpha>().PlayForward();
				Invoke("Deactivate",1);
			}	
		}
	}
	public void Deactivate()
	{
		EmitShineParticles.Instance.EmitTheParticles();
		lips.SetActive(true);
		Invoke("deactiveLips",2f);
		SendMessageUpwards("EnablewashingItem","Dryer");
		progressBar.value = 0f;
		progressBar.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
	public void deactiveLips()
	{
		lips.SetActive(false);
	}
}
