/*
 * Animates hair drying. Start loads left and right hair textures for the chosen character. While
 * the dryer is pressed against the DummyDryer target, each physics step adds 0.005 to the target's
 * alpha and the progress bar and swaps the default hair for the set that matches the dryer's side.
 * Releasing restores the default hair. When the target's alpha passes 1 the step finishes: it
 * shows the lips, asks ancestors to enable the Next item and hides the dryer.
 */
using UnityEngine;

public class ApplyDryer : MonoBehaviour
{
	public UITexture backHairsLeft;
	public UITexture frontHairsLeft;
	public UITexture backHairsRight;
	public UITexture frontHairsRight;
	public GameObject defualtHairs;
	private bool pressed = false;
	public GameObject lips;
	public GameObject guesture;
	public UIProgressBar progressBar;

	void Start()
	{
		progressBar.value = 0;
		progressBar.gameObject.SetActive(true);
		// Character numbers 1 to 4 pick the matching Girl folder. Any other value loads nothing
		// and leaves the textures assigned in the scene. A missing resource gives null through the
		// as-cast.
		if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl1/Back-hair-left") as Texture;
			frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl1/Front-hair-left") as Texture;
			backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl1/Back-hair-right") as Texture;
			frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl1/Front-hair-right") as Texture;
			
		}
		else if(Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl2/Back-hair-left") as Texture;
			frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl2/Front-hair-left") as Texture;
			backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl2/Back-hair-right") as Texture;
			frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl2/Front-hair-right") as Texture;
		}
		else if(Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl3/Back-hair-left") as Texture;
			frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl3/Front-hair-left") as Texture;
			backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl3/Back-hair-right") as Texture;
			frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl3/Front-hair-right") as Texture;
		}
		else if(Singleton<GameManager>.Instance.CharacterNumber == 4)
		{
			backHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl4/Back-hair-left") as Texture;
			frontHairsLeft.mainTexture = Resources.Load("HairsForDryer/Girl4/Front-hair-left") as Texture;
			backHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl4/Back-hair-right") as Texture;
			frontHairsRight.mainTexture = Resources.Load("HairsForDryer/Girl4/Front-hair-right") as Texture;
		}
	}
	
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
            Singleton<SoundManager>.Instance.PlayDryerSound();
			guesture.SetActive(false);
			pressed = true;
		}
		else
		{
			// Release always puts the default hair back and hides all four drying layers, so the
			// blown look shows only while the press is held.
			Singleton<SoundManager>.Instance.StopInGameLoop();
			pressed = false;
			defualtHairs.SetActive(true);
			backHairsLeft.gameObject.SetActive(false);
			frontHairsLeft.gameObject.SetActive(false);
			backHairsRight.gameObject.SetActive(false);
			frontHairsRight.gameObject.SetActive(false);
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "DummyDryer" && pressed)
		{
			other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
			progressBar.value+=0.005f;
			// The side is read from world x on every step. Right of 0 shows the left hair layers
			// with the sprite unflipped; otherwise the right layers show with the sprite flipped.
			// Moving the dryer across the centre therefore switches the layers at once.
			if (gameObject.transform.position.x > 0)
			{
				gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Nothing;
				backHairsRight.gameObject.SetActive(false);
				frontHairsRight.gameObject.SetActive(false);
				defualtHairs.gameObject.SetActive(false);
				backHairsLeft.gameObject.SetActive(true);
				frontHairsLeft.gameObject.SetActive(true);
			}
			else
			{
				gameObject.GetComponent<UITexture>().flip = UIBasicSprite.Flip.Horizontally;
				defualtHairs.gameObject.SetActive(false);
				backHairsLeft.gameObject.SetActive(false);
				frontHairsLeft.gameObject.SetActive(false);
				backHairsRight.gameObject.SetActive(true);
				frontHairsRight.gameObject.SetActive(true);
			}
		
			// Starting from an alpha of 0, about 200 steps pass before this fires. The layers are
			// reset first, so the finished state shows the default hair.
			if (other.gameObject.GetComponent<UITexture>().alpha > 1f)
			{
                Singleton<SoundManager>.Instance.StopInGameLoop();
				backHairsLeft.gameObject.SetActive(false);
				frontHairsLeft.gameObject.SetActive(false);
				backHairsRight.gameObject.SetActive(false);
				frontHairsRight.gameObject.SetActive(false);
				defualtHairs.SetActive(true);
				EmitShineParticles.Instance.EmitTheParticles();
				lips.SetActive(true);
				Invoke("deactiveLips",2f);
				SendMessageUpwards("EnablewashingItem","Next");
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
