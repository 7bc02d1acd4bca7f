using UnityEngine;
using Xunit;

public class WashingTests : SceneTests
{
	// A bottle dropped on its target locks, its drop shows at 1 s and the bottle hides at 2 s.
	private static void AssertTheBottleGivesItsDrop(MonoBehaviour bottle, GameObject drop, UITexture target)
	{
		WashingScene.Drop(bottle, target);
		Assert.False(bottle.GetComponent<BoxCollider>().enabled);
		Assert.False(bottle.GetComponent<UIDragObject>().enabled);
		Time.Step(0.5f);
		Assert.False(drop.activeSelf);
		Time.Step(0.5f);
		Assert.True(drop.activeSelf);
		Assert.True(bottle.gameObject.activeSelf);
		Time.Step(1);
		Assert.False(bottle.gameObject.activeSelf);
	}

	[Fact]
	public void TheLiceLotionBottleLocksOnItsTargetAndGivesItsDrop()
	{
		AssertTheBottleGivesItsDrop(scene.licesLotion, scene.antiLiceDrop.gameObject, scene.antiLice);
	}

	[Fact]
	public void TheAntiLiceDropRubbedFullKillsTheLice()
	{
		scene.Play(1);
		WashingScene.Rub(scene.antiLiceDrop, scene.antiLice, 100);
		Assert.Equal(0.5f, scene.antiLice.alpha, 3);
		Assert.Equal(0.5f, scene.progressBar.value, 3);
		WashingScene.Rub(scene.antiLiceDrop, scene.antiLice);
		Time.Step(1.9f);
		Assert.False(scene.lice[0].GetComponent<Rigidbody>().useGravity);
		Time.Step(0.1f);
		Assert.All(scene.lice, louse => Assert.True(louse.GetComponent<Rigidbody>().useGravity));
		Assert.True(scene.liceKilling.particleCount > 0);
		Assert.True(scene.shampu.gameObject.activeSelf);
		Assert.False(scene.antiLiceDrop.gameObject.activeSelf);
		Assert.False(scene.progressBar.gameObject.activeSelf);
		Assert.True(scene.lips.activeSelf);
		Time.Step(2);
		Assert.False(scene.lips.activeSelf);
	}

	[Fact]
	public void TheShampooBottlePoursUntilTheSpongeShows()
	{
		PlayUpTo(2);
		WashingScene.Drop(scene.shampu, scene.suds);
		Assert.True(scene.shampu.LotionParticles.emit);
		Time.Step(2.4f);
		Assert.False(scene.spongue.gameObject.activeSelf);
		Time.Step(0.1f);
		Assert.True(scene.spongue.gameObject.activeSelf);
		Assert.False(scene.shampu.LotionParticles.emit);
		Assert.False(scene.shampu.gameObject.activeSelf);
	}

	[Fact]
	public void TheSpongeLathersTheHairAndTurnsThePage()
	{
		PlayUpTo(3);
		WashingScene.Press(scene.spongue, true);
		Assert.True(scene.spongue.bubbleParticles.emit);
		WashingScene.Hold(scene.spongue, scene.suds, 100);
		Assert.Equal(0.5f, scene.suds.alpha, 3);
		Assert.Equal(0.5f, scene.dirt.alpha, 3);
		Assert.Equal(0.5f, scene.flyawayHairs.alpha, 3);
		WashingScene.Press(scene.spongue, false);
		Assert.False(scene.spongue.bubbleParticles.emit);
		WashingScene.Rub(scene.spongue, scene.suds);
		Assert.True(scene.shower.gameObject.activeInHierarchy);
		Assert.False(scene.pages[0].activeSelf);
		Assert.True(scene.shine.particleCount > 0);
	}

	[Fact]
	public void TheShowerRinsesTheSudsFromEitherSide()
	{
		PlayUpTo(4);
		EllipsoidParticleEmitter spray = scene.shower.showerParticles.GetComponent<EllipsoidParticleEmitter>();
		scene.shower.transform.position = new Vector3(1, 0, 0);
		WashingScene.Press(scene.shower, true);
		WashingScene.Hold(scene.shower, scene.suds, 10);
		Assert.Equal(UIBasicSprite.Flip.Nothing, scene.shower.GetComponent<UITexture>().flip);
		Assert.Equal(-0.5f, spray.worldVelocity.x);
		Assert.Equal(-43, spray.transform.localPosition.x);
		scene.shower.transform.position = new Vector3(-1, 0, 0);
		WashingScene.Hold(scene.shower, scene.suds, 10);
		Assert.Equal(UIBasicSprite.Flip.Horizontally, scene.shower.GetComponent<UITexture>().flip);
		Assert.Equal(0.5f, spray.worldVelocity.x);
		Assert.Equal(0.1f, scene.waterDrops.alpha, 3);
		Assert.Equal(0.905f, scene.suds.alpha, 3);
		WashingScene.Hold(scene.shower, scene.suds, 1000);
		Assert.True(scene.suds.alpha < 0.009f);
		Assert.True(scene.towel.gameObject.activeInHierarchy);
		Assert.False(scene.shower.transform.parent.gameObject.activeSelf);
	}

	[Fact]
	public void TheTowelDriesTheHairAndTurnsThePage()
	{
		PlayUpTo(5);
		WashingScene.Rub(scene.towel, scene.waterDrops);
		Assert.True(scene.waterDrops.alpha < 0.009f);
		Assert.True(scene.conditioner.gameObject.activeInHierarchy);
		Assert.False(scene.pages[1].activeSelf);
	}

	[Fact]
	public void TheConditionerBottleGivesItsDrop()
	{
		PlayUpTo(6);
		AssertTheBottleGivesItsDrop(scene.conditioner, scene.conditionerDrop.gameObject, scene.dummyConditioner);
	}

	[Fact]
	public void TheConditionerDropRubbedFullShowsTheDryer()
	{
		PlayUpTo(7);
		int shine = scene.shine.particleCount;
		WashingScene.Rub(scene.conditionerDrop, scene.dummyConditioner);
		Time.Step(1);
		Assert.True(scene.dryer.gameObject.activeSelf);
		Assert.False(scene.conditionerDrop.gameObject.activeSelf);
		Assert.Equal(shine + scene.shine.minEmission, scene.shine.particleCount);
	}

	[Fact]
	public void TheDryerBlowsTheChosenGirlsHairToTheSideItIsOn()
	{
		PlayUpTo(8);
		scene.dryer.transform.position = new Vector3(1, 0, 0);
		WashingScene.Press(scene.dryer, true);
		WashingScene.Hold(scene.dryer, scene.dummyDryer, 10);
		Assert.Equal("Back-hair-left", scene.backHairsLeft.mainTexture.name);
		Assert.Equal("Front-hair-right", scene.frontHairsRight.mainTexture.name);
		Assert.True(scene.backHairsLeft.gameObject.activeSelf && scene.frontHairsLeft.gameObject.activeSelf);
		Assert.False(scene.backHairsRight.gameObject.activeSelf || scene.defaultHairs.activeSelf);
		scene.dryer.transform.position = new Vector3(-1, 0, 0);
		WashingScene.Hold(scene.dryer, scene.dummyDryer, 10);
		Assert.True(scene.backHairsRight.gameObject.activeSelf && scene.frontHairsRight.gameObject.activeSelf);
		Assert.False(scene.backHairsLeft.gameObject.activeSelf);
		WashingScene.Press(scene.dryer, false);
		Assert.True(scene.defaultHairs.activeSelf);
		Assert.False(scene.frontHairsRight.gameObject.activeSelf);
		WashingScene.Rub(scene.dryer, scene.dummyDryer);
		Assert.True(scene.next.activeSelf);
		Assert.False(scene.dryer.gameObject.activeSelf);
	}

	[Fact]
	public void ADryerForAGirlOutsideOneToFourKeepsTheScenesHair()
	{
		scene.manager.CharacterNumber = 5;
		PlayUpTo(9);
		Assert.Equal("BackHairsLeft", scene.backHairsLeft.mainTexture.name);
		Assert.True(scene.next.activeSelf);
	}

	[Fact]
	public void AnItemOverTheWrongTargetOrUnpressedChangesNothing()
	{
		WashingScene.Drop(scene.licesLotion, scene.suds);
		Assert.True(scene.licesLotion.GetComponent<BoxCollider>().enabled);
		scene.Play(1);
		WashingScene.Rub(scene.antiLiceDrop, scene.suds, 10);
		WashingScene.Hold(scene.antiLiceDrop, scene.antiLice, 10);
		Assert.Equal(0, scene.antiLice.alpha);
		Assert.Equal(0, scene.suds.alpha);
		Assert.Equal(0, scene.progressBar.value);
	}
}
