using System;
using System.Linq;
using UnityEngine;

// Unity's part: loads the washing scene and runs it, while a player washes the hair through.
WashingScene scene = new WashingScene(2);
Time.Step(0);
string[] steps = { "", "Lice lotion bottle on the head", "Anti-lice drop rubbed in", "Shampoo bottle on the head", "Sponge rubbed", "Shower rinsed", "Towel dried", "Conditioner bottle on the head", "Conditioner drop rubbed in", "Dryer blown" };
Report("Start");

WashingScene.Drop(scene.licesLotion, scene.antiLice);
scene.manager.PauseGame();
Time.Step(10);
Console.WriteLine($"Paused 10 s with the drop pending: drop shown {scene.antiLiceDrop.gameObject.activeSelf}");
scene.manager.UnPauseGame();
Time.Step(1);
Time.Step(1);
Report(steps[1] + " (resumed)");
for (int step = 2; step <= 8; step++)
{
	scene.Play(step);
	Report(steps[step]);
}

scene.dryer.transform.position = new Vector3(1, 0, 0);
WashingScene.Press(scene.dryer, true);
WashingScene.Hold(scene.dryer, scene.dummyDryer, 50);
Report("Dryer blowing at the right of the head");
scene.dryer.transform.position = new Vector3(-1, 0, 0);
WashingScene.Hold(scene.dryer, scene.dummyDryer, 50);
Report("Dryer blowing at the left of the head");
WashingScene.Press(scene.dryer, false);
Report("Dryer released");
scene.Play(9);
Report(steps[9]);

Console.WriteLine("Watch a video to unlock Girl3:");
scene.manager.CharacterNumber = 3;
scene.manager.onUnlockCharacterClicked = true;
scene.manager.WatchVedio();
Console.WriteLine($"Girl3 locked: {scene.manager.characterDictionary["Girl3"].isLocked}");

void Report(string step)
{
	UITexture[] targets = { scene.antiLice, scene.suds, scene.waterDrops, scene.dummyConditioner, scene.dummyDryer, scene.dirt, scene.flyawayHairs };
	MonoBehaviour[] items = { scene.licesLotion, scene.antiLiceDrop, scene.shampu, scene.spongue, scene.shower, scene.towel, scene.conditioner, scene.conditionerDrop, scene.dryer };
	GameObject[] hairs = { scene.defaultHairs, scene.backHairsLeft.gameObject, scene.frontHairsLeft.gameObject, scene.backHairsRight.gameObject, scene.frontHairsRight.gameObject };
	Console.WriteLine($"== {step}");
	Console.WriteLine("   alpha: " + string.Join(", ", targets.Select(t => $"{t.gameObject.name} {t.alpha:0.00}")) + $"; progress {scene.progressBar.value:0.00}" + (scene.progressBar.gameObject.activeSelf ? "" : " (hidden)"));
	Console.WriteLine("   shown: " + string.Join(", ", items.Where(i => i.gameObject.activeInHierarchy).Select(i => i.gameObject.name).Append(scene.next.activeSelf ? "Next" : null).OfType<string>()) + $"; page {Array.FindIndex(scene.pages, p => p.activeSelf) + 1}");
	Console.WriteLine($"   lips {(scene.lips.activeSelf ? "shown" : "hidden")}; lice falling {scene.lice[0].GetComponent<Rigidbody>().useGravity}; hair: " + string.Join(", ", hairs.Where(h => h.activeSelf).Select(h => h.name)) + "; sound: " + (scene.loopSource.isPlaying ? scene.loopSource.clip.name : "none") + $"; shine {scene.shine.particleCount}, lice particles {scene.liceKilling.particleCount}");
}
