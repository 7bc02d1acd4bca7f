/*
 * Handles the lice lotion bottle. Touching the object tagged AntiLice locks the bottle and tweens
 * it over 0.7 s to a point 0.15 right of and 0.3 above the target while it tilts. After one second
 * ChildOn plays the drop sound and shows and animates the AntiLiceDrop, and one second later the
 * bottle hides itself.
 */
using UnityEngine;

public class ApplyLicesLotion : MonoBehaviour
{
	private bool pressed = false;
	public GameObject AntiLiceDrop;
	public GameObject guesture;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void OnPress(bool isPressed)
	{
		if (isPressed)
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
		if (other.gameObject.tag == "AntiLice")
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<UIDragObject>().enabled = false;
			Vector3 position = new Vector3(other.transform.position.x + 0.15f, other.transform.position.y + 0.3f, 0);
			TweenPosition.Begin(gameObject,0.7f,position,true);
			gameObject.GetComponent<TweenRotation>().ResetToBeginning();
			gameObject.GetComponent<TweenRotation>().PlayForward();
			Invoke("ChildOn",1f);
		}
	}
	void ChildOn()
	{
        Singleton<SoundManager>.Instance.PlayLotionDropSound();
		AntiLiceDrop.gameObject.SetActive(true);
		AntiLiceDrop.gameObject.GetComponent<TweenPosition>().PlayForward();
		AntiLiceDrop.gameObject.GetComponent<TweenScale>().PlayForward();
		Invoke("DisableBottle",1f);
	}
	void DisableBottle()
	{
		gameObject.SetActive(false);
	}
}
