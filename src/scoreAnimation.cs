/*
 * Shows the seeding, watering and harvesting scores saved by the level-complete screen, plus their
 * total, then adds that total to the "TotalCoins" PlayerPrefs key. menuButton loads scene 0.
 * nextButton first moves any field counter left at 4 back to 1, then loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreAnimation : MonoBehaviour
{
    public Text seedingtxt;
    public Text wateringtxt;
    public Text harvestingtxt;
    public Text totaltxt;

    void Start()
    {
        seedingtxt.text = PlayerPrefs.GetInt("SeedingScore") + "";
        wateringtxt.text = PlayerPrefs.GetInt("WateringScore") + "";
        harvestingtxt.text = PlayerPrefs.GetInt("HarvestingScore") + "";
        // The total is read before the three keys are zeroed below; moving those resets above this
        // line would show and bank 0.
        totaltxt.text = (PlayerPrefs.GetInt("SeedingScore") + PlayerPrefs.GetInt("WateringScore") + PlayerPrefs.GetInt("HarvestingScore")) + "";
        // Runs every time this scene starts, so the added scores are cleared; reopening it without
        // playing adds nothing again.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + PlayerPrefs.GetInt("SeedingScore") + PlayerPrefs.GetInt("WateringScore") + PlayerPrefs.GetInt("HarvestingScore"));
        PlayerPrefs.SetInt("SeedingScore", 0);
        PlayerPrefs.SetInt("WateringScore", 0);
        PlayerPrefs.SetInt("HarvestingScore", 0);

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void menuButton()
    {
        // Loads by build index, so this depends on the scene order in the build settings.
        Application.LoadLevel(0);

    }
    public void nextButton()
    {
        // Each of the six counters is checked separately, so one call can reset several fields.
        if (PlayerPrefs.GetInt("levelNumber") == 4)
        {
            PlayerPrefs.SetInt("levelNumber", 1);
        }
        if (PlayerPrefs.GetInt("levelNumber2") == 4)
        {
            PlayerPrefs.SetInt("levelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("levelNumber3") == 4)
        {
            PlayerPrefs.SetInt("levelNumber3", 1);
        }
        if (PlayerPrefs.GetInt("levelNumber4") == 4)
        {
            PlayerPrefs.SetInt("levelNumber4",1);
        }
        if (PlayerPrefs.GetInt("levelNumber5") == 4)
        {
            PlayerPrefs.SetInt("levelNumber5", 1);
        }
        if (PlayerPrefs.GetInt("levelNumber6") == 4)
        {
            PlayerPrefs.SetInt("levelNumber6", 1);
        }
        Application.LoadLevel(1);
    }

}
