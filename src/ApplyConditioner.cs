/*
 * Handles the conditioner bottle. When it touches the DummyConditioner target it stops being
 * draggable, tweens over 0.7 s to a point offset from the target and tilts. One second later
 * ChildOn plays the drop sound and shows and animates the conditioner drop, and a second after
 * that the bottle hides itself.
 */
using UnityEngine;

public class ApplyConditioner : MonoBehaviour {
	
	private bool pressed = false;
	public GameObject conditionerDrop;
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
		if (other.gameObject.tag == "DummyConditioner")
		{
			// Disabling the collider and drag keeps a second contact from restarting the tween and
			// scheduling ChildOn again.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<UIDragObject>().enabled = false;
			Vector3 position = new Vector3(other.transform.position.x + 0.2f, other.transform.position.y + 0.5f, 0);
			TweenPosition.Begin(gameObject,0.7f,position,true);
			gameObject.GetComponent<TweenRotation>().ResetToBeginning();
			gameObject.GetComponent<TweenRotation>().PlayForward();
			Invoke("ChildOn",1f);
		}
	}
	void ChildOn()
	{
        Singleton<SoundManager>.Instance.PlayLotionDropSound();
		conditionerDrop.gameObject.SetActive(true);
		conditionerDrop.gameObject.GetComponent<TweenPosition>().PlayForward();
        conditionerDrop.gameObject.GetComponent<TweenScale>().PlayForward();
		conditionerDrop.gameObject.GetComponent<TweenRotation>().PlayForward();
		Invoke("DisableBottle",1f);
	}
	void DisableBottle()
	{
		gameObject.SetActive(false);
	}
}
