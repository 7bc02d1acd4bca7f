/*
 * Dries with the towel. While the press is held on the WaterDrops target, each physics step takes
 * 0.005 off its alpha and advances the progress bar. Once the alpha drops below 0.009, the towel
 * stops the sound, shows shine and lips, enables the Conditioner item, tells myscrollview's
 * ancestors to turn to the next page and hides itself.
 */
using UnityEngine;

public class ApplyTowel : MonoBehaviour 
{
	private bool pressed = false;
	public GameObject myscrollview;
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
            Singleton<SoundManager>.Instance.PlayTowelSound();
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
		if (other.gameObject.tag == "WaterDrops" && pressed)
		{
			other.gameObject.GetComponent<UITexture>().alpha -= 0.005f;
			progressBar.value+=0.005f;
			if (other.gameObject.GetComponent<UITexture>().alpha < 0.009f)
			{
                Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				lips.SetActive(true);
				Invoke("deactiveLips",2f);
				SendMessageUpwards("EnablewashingItem","Conditioner");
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
