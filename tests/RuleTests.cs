/*
 * Checks the edge cases behind the jobs: the limits of balances and timers, repeated requests,
 * every field and stage pairing, and the ends of the carousel. Each case writes PlayerPrefs or
 * static fields directly before opening a scene. That way a rule is tested on its own, without the
 * play that would normally lead up to it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, related cases grouped.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void TappedFieldOpensItsSceneByStageAndHarvester ()
	{
		for (int i = 1; i <= 6; i++) {
			string field = "field" + i;
			// At stage 3, a bought or rented harvester keeps the field in scene 2 and no harvester
			// sends it to scene 3. At stage 2 the field goes to scene 2.
			foreach ((int stage, string harvester, int scene) in new[] { (3, "bought", 2), (3, "rented", 2), (3, "", 3), (2, "", 2) }) {
				PlayerPrefs.SetInt (Key (field), stage);
				PlayerPrefs.SetString ("Harvester", harvester);
				Open (1);
				Tap (field + "Button");
				Assert.Equal ((field, scene), (selectionOfField.field, Application.loadedLevel));
			}
		}
		Open (1);
		Tap ("backButton");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void HarvesterShopRefusesShortBalancesAndRepeats ()
	{
		Open (1);
		// Being one coin short of 500 or 5000 leaves both the balance and Harvester unchanged.
		PlayerPrefs.SetInt ("TotalCoins", 499);
		Send ("fieldButtons", "rentHarvester");
		Assert.Equal ((499, ""), (PlayerPrefs.GetInt ("TotalCoins"), PlayerPrefs.GetString ("Harvester")));
		PlayerPrefs.SetInt ("TotalCoins", 4999);
		Send ("fieldButtons", "purchaseHarvester");
		Assert.Equal ((4999, ""), (PlayerPrefs.GetInt ("TotalCoins"), PlayerPrefs.GetString ("Harvester")));

		// A harvester that is already rented or bought is not charged again, even when the balance
		// is enough.
		PlayerPrefs.SetString ("Harvester", "rented");
		Send ("fieldButtons", "rentHarvester");
		Assert.Equal (4999, PlayerPrefs.GetInt ("TotalCoins"));
		PlayerPrefs.SetInt ("TotalCoins", 9000);
		PlayerPrefs.SetString ("Harvester", "bought");
		Send ("fieldButtons", "purchaseHarvester");
		Assert.Equal (9000, PlayerPrefs.GetInt ("TotalCoins"));
	}

	[Fact]
	public void LevelCompleteSavesTheStageScoreAndUnlocksTheNextCrop ()
	{
		string[] scores = { "PlowingScore", "SeedingScore", "WateringScore", "HarvestingScore" };
		string[] unlocks = { "cornUnlocked", "riceUnlocked", "pumpkinUnlocked", "sunflowerUnlocked", "cabbageUnlocked", null };
		for (int i = 1; i <= 6; i++) {
			for (int stage = 1; stage <= 4; stage++) {
				// Each case starts with empty prefs, so exactly one score key should equal 150 and
				// at most one unlock key should be 1. Stage 4 of field6 unlocks nothing, and every
				// stage 4 resets the field's key to 0.
				PlayerPrefs.DeleteAll ();
				Field ("field" + i, stage);
				Get ("levelComplete").SetActive (true);
				Scenes.Run (1);
				Assert.Equal (new[] { scores [stage - 1] }, scores.Where (key => PlayerPrefs.GetInt (key) == 150));
				Assert.Equal (stage == 4 ? unlocks [i - 1] : null, unlocks.FirstOrDefault (key => key != null && PlayerPrefs.GetInt (key) == 1));
				Assert.Equal (stage == 4 ? 0 : stage, PlayerPrefs.GetInt (Key ("field" + i)));
			}
		}
	}

	[Fact]
	public void WateringButtonIsRefusedPastSixteenSeconds ()
	{
		Field ("field1", 2);
		// A counter of 16 is still accepted, while 16.1 is refused.
		wateringPlants.counter = 16.1f;
		Send ("fieldButtons", "wateringButtonPressed");
		Assert.False (buttons.waterPressed);
		wateringPlants.counter = 16;
		Send ("fieldButtons", "wateringButtonPressed");
		Assert.True (buttons.waterPressed);
	}

	[Fact]
	public void CarouselStopsAtItsEnds ()
	{
		Open (1);
		// Previous at the first slot moves nothing. Four nexts stop at index 3 with tractor4 at
		// -350 and the next button hidden.
		Send ("fieldButtons", "pressedPrevious");
		Scenes.Run (1);
		Assert.Equal (-350, Get ("tractor1").transform.position.x);
		for (int i = 0; i < 4; i++) {
			Send ("fieldButtons", "pressedNext");
			Scenes.Run (80);
		}
		Assert.Equal (3, Get<buttons> ("fieldButtons").current);
		Assert.Equal (-350, Get ("tractor4").transform.position.x, 2);
		Assert.False (Get ("nextButton").activeSelf);
	}

	[Fact]
	public void FieldTwoHarvestsItsRetaggedCorn ()
	{
		Field ("field2", 3);
		// Field2's crops without a SpriteRenderer are counted as corn. All CropCount of them are
		// scaled to 120, and 299 touches complete the stage and unlock rice.
		GameObject[] corn = Scenes.Tagged ("cuttingReady").Where (o => o.GetComponent<SpriteRenderer> () == null).ToArray ();
		Assert.Equal (Scenes.CropCount, corn.Length);
		Assert.Equal (120, corn [0].transform.localScale.x);
		foreach (GameObject o in corn.Take (299)) {
			Scenes.Touch (Get ("vehicle"), o);
		}
		Scenes.Run (2);
		Assert.False (corn [0].GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (4, PlayerPrefs.GetInt ("levelNumber2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("riceUnlocked"));
	}

	[Fact]
	public void FirstRunCoinsAreGrantedOnlyOnce ()
	{
		// With Played set there is no grant, so coins stay 0. A saved balance of 30 and the
		// aircraft control are also kept as they are.
		PlayerPrefs.SetInt ("Played", 1);
		Open (0);
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalCoins"));
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("TotalCoins", 30);
		PlayerPrefs.SetString ("control", "aircraft");
		Open (0);
		Assert.Equal (30, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("aircraft", PlayerPrefs.GetString ("control"));
	}
}
