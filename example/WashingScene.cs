using UnityEngine;

/// <summary>
/// The host's part: builds the washing scene as its scene file would, and plays it as a player
/// would, for the example and the tests.
/// </summary>
public class WashingScene
{
	public readonly GameObject managerObject = new GameObject("GameManager") { tag = "GameManager" };
	public readonly GameObject root = new GameObject("Washing");
	public readonly GameManager manager;
	public readonly AudioSource loopSource;
	public readonly ParticleEmitter shine, liceKilling;
	public readonly UIProgressBar progressBar;
	public readonly GameObject lips, next, defaultHairs;
	public readonly GameObject[] pages, lice;
	public readonly UITexture antiLice, suds, waterDrops, dummyConditioner, dummyDryer, dirt, flyawayHairs;
	public readonly UITexture backHairsLeft, frontHairsLeft, backHairsRight, frontHairsRight;
	public readonly ApplyLicesLotion licesLotion;
	public readonly ApplyAntiLiceDrop antiLiceDrop;
	public readonly ApplyShampu shampu;
	public readonly ApplyShampuSpongue spongue;
	public readonly ApplyShower shower;
	public readonly ApplyTowel towel;
	public readonly ApplyConditioner conditioner;
	public readonly ApplyConditionerDrop conditionerDrop;
	public readonly ApplyDryer dryer;

	public WashingScene(int characterNumber)
	{
		manager = managerObject.AddComponent<GameManager>();
		manager.CharacterNumber = characterNumber;

		SoundManager sound = Child("SoundManager", root).AddComponent<SoundManager>();
		loopSource = sound.inGameLoopSource = sound.gameObject.AddComponent<AudioSource>();
		sound.effectSource = sound.gameObject.AddComponent<AudioSource>();
		sound.antiLiceSound = new AudioClip { name = "AntiLice" };
		sound.shampuSound = new AudioClip { name = "Shampu" };
		sound.dryerSound = new AudioClip { name = "Dryer" };
		sound.showerSound = new AudioClip { name = "Shower" };
		sound.towelSound = new AudioClip { name = "Towel" };
		sound.dropSound = new AudioClip { name = "Drop" };
		sound.lotionDropSound = new AudioClip { name = "LotionDrop" };
		shine = Child("Shine", root).AddComponent<ParticleEmitter>();
		shine.gameObject.AddComponent<EmitShineParticles>().shineParticles = shine;
		liceKilling = Child("LiceKilling", root).AddComponent<ParticleEmitter>();
		liceKilling.gameObject.AddComponent<EmitLiceKillingParticle>().liceKillingParticles = liceKilling;
		progressBar = Child("ProgressBar", root, false).AddComponent<UIProgressBar>();
		lips = Child("Lips", root, false);

		GameObject head = Child("Head", root);
		antiLice = Target("AntiLice", head);
		suds = Target("Suds", head);
		waterDrops = Target("WaterDrops", head);
		dummyConditioner = Target("DummyConditioner", head);
		dummyDryer = Target("DummyDryer", head);
		dirt = Texture("Dirt", head, true);
		flyawayHairs = Texture("FlyawayHairs", head, true);
		defaultHairs = Texture("DefaultHairs", head, true).gameObject;
		backHairsLeft = Texture("BackHairsLeft", head, false);
		frontHairsLeft = Texture("FrontHairsLeft", head, false);
		backHairsRight = Texture("BackHairsRight", head, false);
		frontHairsRight = Texture("FrontHairsRight", head, false);
		lice = new[] { Child("Louse", head), Child("Louse", head), Child("Louse", head) };
		foreach (GameObject louse in lice)
		{
			louse.AddComponent<Rigidbody>();
		}

		GameObject scrollView = Child("ScrollView", root);
		pages = new[] { Child("Page1", scrollView), Child("Page2", scrollView, false), Child("Page3", scrollView, false) };
		next = Child("Next", root, false);
		antiLiceDrop = Item<ApplyAntiLiceDrop>("AntiLiceDrop", root, false);
		antiLiceDrop.lices = lice;
		antiLiceDrop.lips = lips;
		antiLiceDrop.progressBar = progressBar;
		licesLotion = Item<ApplyLicesLotion>("LiceLotion", pages[0], true);
		licesLotion.AntiLiceDrop = antiLiceDrop.gameObject;
		spongue = Item<ApplyShampuSpongue>("Spongue", root, false);
		spongue.dirt = dirt.gameObject;
		spongue.flyawayHairs = flyawayHairs;
		spongue.myscrollview = scrollView;
		spongue.lips = lips;
		spongue.bubbleParticles = Child("Bubbles", spongue.gameObject).AddComponent<ParticleEmitter>();
		spongue.progressBar = progressBar;
		shampu = Item<ApplyShampu>("Shampu", pages[0], false);
		shampu.shampuSpongue = spongue.gameObject;
		shampu.LotionParticles = Child("LotionParticles", shampu.gameObject).AddComponent<ParticleEmitter>();
		shower = Item<ApplyShower>("Shower", Child("ShowerContainer", pages[1]), false);
		shower.waterDrops = waterDrops.gameObject;
		shower.showerParticles = Child("ShowerParticles", shower.gameObject).AddComponent<EllipsoidParticleEmitter>();
		shower.lips = lips;
		shower.progressBar = progressBar;
		towel = Item<ApplyTowel>("Towel", pages[1], false);
		towel.myscrollview = scrollView;
		towel.lips = lips;
		towel.progressBar = progressBar;
		conditionerDrop = Item<ApplyConditionerDrop>("ConditionerDrop", root, false);
		conditionerDrop.lips = lips;
		conditionerDrop.progressBar = progressBar;
		conditioner = Item<ApplyConditioner>("Conditioner", pages[2], false);
		conditioner.conditionerDrop = conditionerDrop.gameObject;
		dryer = Item<ApplyDryer>("Dryer", pages[2], false);
		dryer.backHairsLeft = backHairsLeft;
		dryer.frontHairsLeft = frontHairsLeft;
		dryer.backHairsRight = backHairsRight;
		dryer.frontHairsRight = frontHairsRight;
		dryer.defualtHairs = defaultHairs;
		dryer.lips = lips;
		dryer.progressBar = progressBar;

		WashingManager washing = root.AddComponent<WashingManager>();
		washing.washingItems = new[] { shampu.gameObject, shower.gameObject, towel.gameObject, conditioner.gameObject, dryer.gameObject, next };
		washing.pages = pages;
	}

	private static GameObject Child(string name, GameObject parent, bool active = true)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.SetActive(active);
		return child;
	}

	private static UITexture Texture(string name, GameObject parent, bool active)
	{
		UITexture texture = Child(name, parent, active).AddComponent<UITexture>();
		texture.mainTexture = new Texture { name = name };
		return texture;
	}

	// A transparent target on the head, tagged as the steps look for it.
	private static UITexture Target(string tag, GameObject head)
	{
		UITexture target = Texture(tag, head, true);
		target.alpha = 0;
		target.gameObject.tag = tag;
		target.gameObject.AddComponent<TweenAlpha>();
		target.gameObject.AddComponent<BoxCollider>();
		return target;
	}

	// A washing item, off to the right of the head, with its hand gesture.
	private static T Item<T>(string name, GameObject parent, bool active) where T : MonoBehaviour
	{
		GameObject item = Texture(name, parent, active).gameObject;
		item.transform.position = new Vector3(1, -0.5f, 0);
		item.AddComponent<BoxCollider>();
		item.AddComponent<UIDragObject>();
		item.AddComponent<TweenPosition>();
		item.AddComponent<TweenRotation>();
		item.AddComponent<TweenScale>();
		T script = item.AddComponent<T>();
		typeof(T).GetField("guesture").SetValue(script, Child("Gesture", item));
		return script;
	}

	// The player's part of each washing step, 1 to 9.
	public void Play(int step)
	{
		switch (step)
		{
			case 1: Drop(licesLotion, antiLice); Time.Step(1); Time.Step(1); break;
			case 2: Rub(antiLiceDrop, antiLice); Time.Step(2); break;
			case 3: Drop(shampu, suds); Time.Step(2.5f); break;
			case 4: Rub(spongue, suds); break;
			case 5: Rub(shower, suds); break;
			case 6: Rub(towel, waterDrops); break;
			case 7: Drop(conditioner, dummyConditioner); Time.Step(1); Time.Step(1); break;
			case 8: Rub(conditionerDrop, dummyConditioner); Time.Step(1); break;
			case 9: Rub(dryer, dummyDryer); break;
		}
	}

	// A bottle dragged onto its target: touched, moved there, the contact reported, let go.
	public static void Drop(MonoBehaviour item, UITexture target)
	{
		Time.Step(0);
		Press(item, true);
		item.transform.position = target.transform.position;
		item.gameObject.SendMessage("OnTriggerEnter", target.GetComponent<BoxCollider>());
		Press(item, false);
	}

	// A rubbing item touched, held over its target for up to steps physics steps, then let go.
	public static void Rub(MonoBehaviour item, UITexture target, int steps = 1000)
	{
		Time.Step(0);
		Press(item, true);
		Hold(item, target, steps);
		Press(item, false);
	}

	// One stay a physics step, while the item is active and its collider on.
	public static void Hold(MonoBehaviour item, UITexture target, int steps)
	{
		for (int i = 0; i < steps && item.gameObject.activeInHierarchy && item.GetComponent<BoxCollider>().enabled; i++)
		{
			item.gameObject.SendMessage("OnTriggerStay", target.GetComponent<BoxCollider>());
			Time.Step(0.02f);
		}
	}

	// A touch or a release, as NGUI sends it; the shower's button calls its own methods.
	public static void Press(MonoBehaviour item, bool pressed)
	{
		if (!item.gameObject.activeInHierarchy)
		{
			return;
		}
		if (item is ApplyShower showerItem)
		{
			if (pressed)
			{
				showerItem.showerPressed();
			}
			else
			{
				showerItem.showerReleased();
			}
		}
		else
		{
			item.gameObject.SendMessage("OnPress", pressed);
		}
	}
}
