/*
 * Drives each game job end to end. A test opens a scene through GameTest, sends the handler a
 * button would send or touches objects together, and runs a counted number of frames. It then
 * checks PlayerPrefs, active objects, component flags and the recorded Android calls. Frame counts
 * are exact, so asserted moments sit on either side of the threshold a script waits for. Tests
 * that need a saved stage write it before the scene opens, on top of the reset state the GameTest
 * constructor sets up.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, through the scripts as the example's scenes join them.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void MenuOpens ()
	{
		// Time is paused before the menu opens, so the later check shows that opening the menu
		// sets the time scale back to 1.
		Time.timeScale = 0;
		Open (0);
		// A fresh install is expected to get 500 starting coins and the arrow control.
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("arrow", PlayerPrefs.GetString ("control"));
		Assert.Equal (1, Time.timeScale);
		Assert.All (Scenes.Tagged ("seed"), o => Assert.False (o.GetComponent<MeshRenderer> ().enabled || o.GetComponent<BoxCollider> ().enabled));
		Assert.All (Scenes.Tagged ("cuttingReady"), o => Assert.True (o.GetComponent<SpriteRenderer> ().enabled && !o.GetComponent<BoxCollider> ().enabled));
		// No ad is requested after three frames, and by six frames exactly one native ad call has
		// been made.
		Scenes.Run (3);
		Assert.Empty (AndroidJavaObject.calls);
		Scenes.Run (3);
		Assert.Equal (new[] { "ShowNative" }, AndroidJavaObject.calls);
	}

	[Fact]
	public void ControlChoiceIsSavedAndShown ()
	{
		Open (0);
		Send ("menuButtons", "settingsPressed");
		Assert.True (Get ("controlSelectionPanel").activeSelf);
		Assert.False (Get ("MainPanel").activeSelf);
		Send ("menuButtons", "airCraftControl");
		Assert.Equal ("aircraft", PlayerPrefs.GetString ("control"));
		Assert.False (Get ("controlSelectionPanel").activeSelf);

		// Setting the field directly skips the field-selection tap that would normally choose it.
		selectionOfField.field = "field1";
		Open (2);
		// With aircraft saved, control1 shows. Switching to arrow and then going through pause and
		// resume must leave control2 shown instead.
		Assert.True (Get ("control1").activeSelf);
		Assert.False (Get ("control2").activeSelf);
		Send ("fieldButtons", "arrowControl");
		Send ("fieldButtons", "pausePressed");
		Send ("fieldButtons", "resumePressed");
		Assert.Equal ("arrow", PlayerPrefs.GetString ("control"));
		Assert.False (Get ("control1").activeSelf);
		Assert.True (Get ("control2").activeSelf);
	}

	[Fact]
	public void NavigationLoadsEachScene ()
	{
		(int from, string by, string handler, int to)[] moves = {
			(0, "menuButtons", "playButton", 1), (0, "menuButtons", "pressNextLevel", 1), (2, "fieldButtons", "menuPressed", 0),
			(2, "fieldButtons", "restartPressed", 2), (2, "fieldButtons", "levelCompletePressed", 1),
			(2, "fieldButtons", "levelComplete", 2), (3, "results", "menuButton", 0),
		};
		// Each move opens its scene and sends the handler, then runs one frame so the requested
		// load takes effect before the scene number is read.
		foreach (var move in moves) {
			Open (move.from);
			Send (move.by, move.handler);
			Scenes.Run (1);
			Assert.Equal (move.to, Application.loadedLevel);
		}

		// Pause stops time and hides the main panel and both control sets; resume restores time
		// and the main panel.
		Open (2);
		Send ("fieldButtons", "pausePressed");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Get ("pausePanel").activeSelf);
		Assert.False (Get ("mainPanel").activeSelf || Get ("control1").activeSelf || Get ("control2").activeSelf);
		Send ("fieldButtons", "resumePressed");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Get ("mainPanel").activeSelf && !Get ("pausePanel").activeSelf);

		// Exit goes to the Android side, while pressExit asks the application to quit.
		Send ("fieldButtons", "Exit");
		Assert.Equal (new[] { "Exit" }, AndroidJavaObject.calls);
		Send ("fieldButtons", "pressExit");
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void CarouselSlidesTheTractors ()
	{
		Open (1);
		Assert.False (Get ("previousButton").activeSelf);
		// Eighty frames let the slide finish. One step moves tractor1 from -350 to -650 and
		// tractor2 from -166 to -350.
		Send ("fieldButtons", "pressedNext");
		Scenes.Run (80);
		Assert.Equal (-650, Get ("tractor1").transform.position.x, 2);
		Assert.Equal (-350, Get ("tractor2").transform.position.x, 2);
		Assert.True (Get ("previousButton").activeSelf);
		// Going back returns both tractors to their start positions and hides previousButton again
		// at the first slot.
		Send ("fieldButtons", "pressedPrevious");
		Scenes.Run (80);
		Assert.Equal (-350, Get ("tractor1").transform.position.x, 2);
		Assert.Equal (-166, Get ("tractor2").transform.position.x, 2);
		Assert.False (Get ("previousButton").activeSelf);
	}

	[Fact]
	public void FieldScreenRestoresTheSavedState ()
	{
		// The saved stages are field1 at 2, field2 at 3 and field6 at 1, and the sprite ids below
		// are expected for those stages. Corn's locks are off because cornUnlocked is 1. Field3
		// has nothing saved, so its button collider stays off.
		PlayerPrefs.SetInt ("cornUnlocked", 1);
		PlayerPrefs.SetInt ("levelNumber", 2);
		PlayerPrefs.SetInt ("levelNumber2", 3);
		PlayerPrefs.SetInt ("levelNumber6", 1);
		Open (1);
		Assert.False (Get ("cornLock").activeSelf || Get ("cornFieldLock").activeSelf);
		Assert.True (Get ("riceLock").activeSelf);
		Assert.Equal (24, Get<tk2dSprite> ("field1Button").spriteId);
		Assert.Equal (5, Get<tk2dSprite> ("field2Button").spriteId);
		Assert.Equal (14, Get<tk2dSprite> ("field6Button").spriteId);
		Assert.False (Get<BoxCollider2D> ("wheat").enabled);
		Assert.True (Get<BoxCollider2D> ("field6Button").enabled);
		Assert.False (Get<BoxCollider2D> ("field3Button").enabled);

		// Tapping a field at stage 2 records the field and opens scene 2.
		Tap ("field1Button");
		Assert.Equal ("field1", selectionOfField.field);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void PlantingACropOpensItsField ()
	{
		// Each handler, taken in field order, saves stage 1 for its field. That gives sprite 14
		// and an enabled button, as field6 showed in the previous test.
		string[] planting = { "wheatPlacing", "cornPlanting", "ricePlanting", "cottonPlanting", "sunflowerPlanting", "sugarcanePlanting" };
		for (int i = 0; i < 6; i++) {
			string field = "field" + (i + 1);
			Open (1);
			Send ("fieldScreen", planting [i]);
			Assert.Equal (1, PlayerPrefs.GetInt (Key (field)));
			Assert.Equal (14, Get<tk2dSprite> (field + "Button").spriteId);
			Assert.True (Get<BoxCollider2D> (field + "Button").enabled);
			Tap (field + "Button");
			Assert.Equal (field, selectionOfField.field);
		}
	}

	[Fact]
	public void RewardedVideoUnlocksTheTappedCrop ()
	{
		Open (1);
		// Tapping a lock stores the unlock key the video should grant and asks Android for a
		// rewarded video. The success callback then writes that key.
		Tap ("pumpkinLock");
		Assert.Equal ("pumpkinUnlocked", Drag.pendingUnlockKey);
		Assert.Equal (new[] { "ShowRewardedVideo" }, AndroidJavaObject.calls);
		Send ("fieldScreen", "PlayVideoSuccess");
		Assert.Equal (1, PlayerPrefs.GetInt ("pumpkinUnlocked"));
		Assert.False (Get ("pumpkinLock").activeSelf || Get ("pumpkinFieldLock").activeSelf);
		Assert.True (Get<BoxCollider2D> ("pumpkin").enabled);
		// Only the tapped crop opens; corn stays locked.
		Assert.True (Get ("cornLock").activeSelf);
	}

	[Fact]
	public void HarvesterIsRentedOrBoughtFromTheBalance ()
	{
		Open (1);
		// Renting takes 500 (600 to 100) and buying takes 5000 (5200 to 200), with the choice
		// saved under Harvester.
		PlayerPrefs.SetInt ("TotalCoins", 600);
		Send ("fieldButtons", "rentHarvester");
		Assert.Equal ("rented", PlayerPrefs.GetString ("Harvester"));
		Assert.Equal (100, PlayerPrefs.GetInt ("TotalCoins"));
		PlayerPrefs.SetInt ("TotalCoins", 5200);
		Send ("fieldButtons", "purchaseHarvester");
		Assert.Equal ("bought", PlayerPrefs.GetString ("Harvester"));
		Assert.Equal (200, PlayerPrefs.GetInt ("TotalCoins"));
	}

	[Fact]
	public void FieldStagesSetUpTheirTools ()
	{
		// Field2 sets the counters to 300, 180 and 300, half of field1's 600, 360 and 600, and
		// shows only its own field object.
		Field ("field2", 1);
		Assert.Equal ((300f, 180f, 300f), (ColliderDetectionForMesh.seedQuantity, ColliderDetectionForMesh.seedBeforeQuantity, ColliderDetectionForMesh.cuttedwheat));
		Assert.True (Get ("field2").activeSelf && !Get ("field1").activeSelf);
		Field ("field1", 1);
		Assert.Equal ((600f, 360f, 600f), (ColliderDetectionForMesh.seedQuantity, ColliderDetectionForMesh.seedBeforeQuantity, ColliderDetectionForMesh.cuttedwheat));
		Assert.True (Get ("seedingTool").activeSelf && Get ("wheatPlane").activeSelf && !Get ("plowTool").activeSelf);

		// Stage 2 shows the watering button and plane, and hides control2, the main panel and
		// carsPakage.
		Field ("field1", 2);
		Assert.True (Get ("wateringButton").activeSelf && Get ("wheatWPlane").activeSelf);
		Assert.False (Get ("control2").activeSelf || Get ("mainPanel").activeSelf || Get ("carsPakage").activeSelf);

		// Stage 3 swaps the tractor for the harvester and enables the colliders of the ready
		// crops.
		Field ("field1", 3);
		Assert.True (Get ("harvester").activeSelf && !Get ("tractor").activeSelf);
		Assert.All (Scenes.Tagged ("cuttingReady"), o => Assert.True (o.GetComponent<BoxCollider> ().enabled));

		// Stage 4 clears the field. Seeds and crops are hidden with colliders off, the tools are
		// hidden, and the selling point is shown.
		Field ("field1", 4);
		Assert.True (Get ("SellingPoint").activeSelf && Get<BoxCollider> ("vehicle").enabled);
		Assert.False (Get ("seedingTool").activeSelf || Get ("plowTool").activeSelf || Get ("mainPanel").activeSelf);
		Assert.All (Scenes.Tagged ("seed"), o => Assert.False (o.GetComponent<MeshRenderer> ().enabled || o.GetComponent<BoxCollider> ().enabled));
		Assert.All (Scenes.Tagged ("cuttingReady"), o => Assert.False (o.GetComponent<SpriteRenderer> ().enabled || o.GetComponent<BoxCollider> ().enabled));
	}

	[Fact]
	public void PloughStartsTheTractorSound ()
	{
		Field ("field1", 1);
		// The vehicle plays tractorOn through frame 49 and has switched to TractorRunning by frame
		// 52.
		Send ("fieldButtons", "pressedPlough");
		Scenes.Run (1);
		Assert.True (Get<BoxCollider> ("Plough").enabled && Get<Animator> ("Plough").enabled);
		Assert.False (Get ("plowButton").activeSelf);
		Assert.Equal ("tractorOn", Get<AudioSource> ("vehicle").playing.name);
		Scenes.Run (48);
		Assert.Equal ("tractorOn", Get<AudioSource> ("vehicle").playing.name);
		Scenes.Run (3);
		Assert.Equal ("TractorRunning", Get<AudioSource> ("vehicle").playing.name);
	}

	[Fact]
	public void SowingFillsTheBarAndCompletesAtTheThreshold ()
	{
		// A score of 151, unlike the reset value 150, lets the saved SeedingScore and the shown
		// text be traced to buttons.levelScore.
		buttons.levelScore = 151;
		Field ("field1", 1);
		GameObject[] seeds = Scenes.Tagged ("seed");
		// Field1 expects 360 seeds. The 359 distinct touches plus a repeat of seeds[0] leave the
		// bar at 359/360 of 346, about 345.04, and the stage still 1, so a repeated seed is not
		// counted twice.
		for (int i = 0; i < 359; i++) {
			Scenes.Touch (Get ("vehicle"), seeds [i]);
		}
		Scenes.Touch (Get ("vehicle"), seeds [0]);
		Scenes.Run (1);
		Assert.Equal (359 * 346 / 360.0, BarWidth (), 0.05);
		Assert.Equal (1, PlayerPrefs.GetInt ("levelNumber"));
		// The 360th seed completes sowing: within two frames stage 2 is saved and the
		// level-complete panel with stars is shown.
		Scenes.Touch (Get ("vehicle"), seeds [359]);
		Scenes.Run (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelNumber"));
		Assert.True (Get ("levelComplete").activeSelf && Get ("stars").activeSelf);
		Assert.Equal (151, PlayerPrefs.GetInt ("SeedingScore"));
		// The score text is checked 80 frames later, once it has had time to show 151.
		Scenes.Run (80);
		Assert.Equal ("151", Get<Text> ("scoreTxt").text);
	}

	[Fact]
	public void WateringGrowsTheBarAndCompletes ()
	{
		Field ("field1", 2);
		// Timing runs as follows: emission and a non-zero bar by frame 99, the watered plane by
		// frame 101, completion between frames 154 and 156, and stage 3 saved six frames after
		// that.
		Send ("fieldButtons", "wateringButtonPressed");
		Assert.True (Get ("wateringObject1").activeSelf);
		Scenes.Run (99);
		Assert.True (BarWidth () > 0);
		Assert.True (Get<ParticleSystem> ("wateringObject1").enableEmission);
		Assert.False (Get ("wateredPlane").activeSelf);
		Scenes.Run (2);
		Assert.True (Get ("wateredPlane").activeSelf && !Get ("defaultPlane").activeSelf);
		Scenes.Run (53);
		Assert.False (ColliderDetectionForMesh.isLevelCompleted);
		Scenes.Run (2);
		Assert.True (ColliderDetectionForMesh.isLevelCompleted);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelNumber"));
		Scenes.Run (6);
		Assert.Equal (3, PlayerPrefs.GetInt ("levelNumber"));
		Assert.True (Get ("levelComplete").activeSelf && !Get ("water1").activeSelf);
		// Releasing the button stops emission on the next frame.
		Send ("fieldButtons", "wateringButtonNotPressed");
		Scenes.Run (1);
		Assert.False (Get<ParticleSystem> ("wateringObject1").enableEmission);
	}

	[Fact]
	public void HarvestingCutsToStageFourAndUnlocksTheNextCrop ()
	{
		Field ("field1", 3);
		GameObject[] crops = Scenes.Tagged ("cuttingReady");
		// Field1 has 600 crops. After 598 touches the stage is still 3, and each touched crop has
		// lost its BoxCollider and hidden its sprite.
		for (int i = 0; i < 598; i++) {
			Scenes.Touch (Get ("vehicle"), crops [i]);
		}
		Scenes.Run (1);
		Assert.Equal (3, PlayerPrefs.GetInt ("levelNumber"));
		Assert.Null (crops [0].GetComponent<BoxCollider> ());
		Assert.False (crops [0].GetComponent<SpriteRenderer> ().enabled);
		// The 599th touch already completes harvesting. The bar sits at 599/600 of 346, about
		// 345.42, stage 4 is saved, corn is unlocked and HarvestingScore is 150.
		Scenes.Touch (Get ("vehicle"), crops [598]);
		Scenes.Run (2);
		Assert.Equal (599 * 346 / 600.0, BarWidth (), 0.05);
		Assert.Equal (4, PlayerPrefs.GetInt ("levelNumber"));
		Assert.Equal (1, PlayerPrefs.GetInt ("cornUnlocked"));
		Assert.Equal (150, PlayerPrefs.GetInt ("HarvestingScore"));
	}

	[Fact]
	public void MarketTripShowsTheResultsAndWrapsTheField ()
	{
		// Scores of 150 + 100 + 150 give the total of 400 shown, which is added to 500 coins for
		// 900.
		PlayerPrefs.SetInt ("TotalCoins", 500);
		PlayerPrefs.SetInt ("SeedingScore", 150);
		PlayerPrefs.SetInt ("WateringScore", 100);
		PlayerPrefs.SetInt ("HarvestingScore", 150);
		PlayerPrefs.SetInt ("levelNumber3", 4);
		PlayerPrefs.SetInt ("levelNumber4", 3);
		Field ("field1", 4);
		// Touching the selling point starts the fade at once. The loading panel appears within 11
		// frames, and the results scene (3) is loaded by frame 19.
		Scenes.Touch (Get ("vehicle"), Get ("SellingPoint"));
		Assert.True (Get ("fadeInPanel").activeSelf && !Get ("control2").activeSelf);
		Assert.False (Get ("loadingPanel").activeSelf);
		Scenes.Run (11);
		Assert.True (Get ("loadingPanel").activeSelf);
		Scenes.Run (8);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal ("100", Get<Text> ("wateringtxt").text);
		Assert.Equal ("400", Get<Text> ("totaltxt").text);
		Assert.Equal (900, PlayerPrefs.GetInt ("TotalCoins"));

		// Next returns to field selection. It sets field1 and field3 (saved at 4) to stage 1 and
		// leaves field4's stage 3 unchanged.
		Send ("results", "nextButton");
		Scenes.Run (1);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ((1, 1, 3), (PlayerPrefs.GetInt ("levelNumber"), PlayerPrefs.GetInt ("levelNumber3"), PlayerPrefs.GetInt ("levelNumber4")));
	}

	[Fact]
	public void SpeedBoostSetsTheFireTrailsGoing ()
	{
		Field ("field1", 1);
		// The snow's particle time is sampled first, so the test can show it keeps advancing after
		// the boost.
		float snow = Get<ParticleSystem> ("snow").time;
		// The speed boost touching colRF is expected to switch on both fire trails, whose
		// particles then advance over three frames.
		Scenes.Touch (Get ("speedBoost"), Get ("colRF"));
		Scenes.Run (3);
		Assert.True (Get ("fireTrailL").activeSelf && Get ("fireTrailR").activeSelf);
		Assert.True (Get<ParticleSystem> ("fireTrailL").time > 0 && Get<ParticleSystem> ("fireTrailR").time > 0);
		Assert.True (Get<ParticleSystem> ("snow").time > snow);
	}

	[Fact]
	public void ButtonsAndArrowsMoveOverTheFrames ()
	{
		// After ten frames the play button is scaled to 1.06, the hint arrow is at 0.2 and the sun
		// is under 5 degrees. Ten frames later the scale and arrow are back and the sun angle is
		// lower still.
		Open (0);
		Scenes.Run (10);
		Assert.Equal (1.06f, Get ("playButton").transform.localScale.x, 2);
		Assert.Equal (0.2f, Get ("hintArrow").transform.position.x, 2);
		Assert.NotEqual (1, Get ("settingsButton").transform.localScale.y);
		float angle = Get ("sun").transform.eulerAngles.z;
		Assert.True (angle < 5);
		Scenes.Run (10);
		Assert.Equal (1f, Get ("playButton").transform.localScale.x, 2);
		Assert.Equal (0, Get ("hintArrow").transform.position.x, 2);
		Assert.True (Get ("sun").transform.eulerAngles.z < angle);
	}
}
