/*
 * Runs when the level-complete screen appears. It hides the gameplay panel and both controls, then
 * reads the stage counter of the field named in selectionOfField.field. Each field has its own
 * PlayerPrefs key: "levelNumber" for field1 and "levelNumber2" to "levelNumber6" for the rest.
 * Stages 1 to 3 save buttons.levelScore under the plowing, seeding or watering score key and put
 * the next stage's sprite on buttonToChange. Stage 4 saves the harvesting score, shows the
 * completed sprite, sets a crop unlock flag and resets the counter, and Update then counts the
 * displayed score up.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelCompleteScript : MonoBehaviour {
    public GameObject gamePlayPanel, control1, control2;
    public Sprite seeding, watering, harvesting, completed;
    public GameObject buttonToChange;
    public Text scoreTxt;
    /// <summary>
    /// Starts at 0 as an int field default, so the count-up begins from zero each time this screen
    /// loads.
    /// </summary>
    int shownScore;


    // Use this for initialization
    void Start()
    {
        Debug.Log(PlayerPrefs.GetInt("levelNumber3"));
        PlayerPrefs.SetInt("Played", 1);
        control1.SetActive(false);
        control2.SetActive(false);
        gamePlayPanel.SetActive(false);

        // Counter values 1 to 4 each match at most one of these blocks. Any other value, such as
        // 0, saves no score and leaves the button sprite unchanged.
        if ((selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 1) || (selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 1) || (selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 1) || (selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 1) || (selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 1) || (selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 1))
        {
            buttonToChange.GetComponent<Image>().sprite = seeding;
            // The (int) cast drops any fraction, so a score of 12.7 is stored as 12.
            PlayerPrefs.SetInt("PlowingScore", (int)buttons.levelScore);

        }

        if ((selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 2) || (selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 2) || (selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 2) || (selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 2) || (selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 2) || (selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 2))
        {
            PlayerPrefs.SetInt("SeedingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = watering;
        }
        if ((selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 3) || (selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 3) || (selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 3) || (selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 3) || (selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 3) || (selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 3))
        {
            PlayerPrefs.SetInt("WateringScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = harvesting;
        }

        if (selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 4)
        {
            PlayerPrefs.SetInt("cornUnlocked", 1);
            // The reset to 0 happens after every stage check has already run, so it cannot trigger
            // another block on this visit.
            PlayerPrefs.SetInt("levelNumber", 0);
            Debug.Log(PlayerPrefs.GetInt("levelNumber")+"asd");
            // All fields share this one harvesting key, so the most recently completed field's
            // score overwrites any earlier one.
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;

        }
        if (selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 4)
        {
            PlayerPrefs.SetInt("riceUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber2", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;

        }

        if (selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 4)
        {
            PlayerPrefs.SetInt("pumpkinUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber3", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;

        }

        if (selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 4)
        {
            PlayerPrefs.SetInt("sunflowerUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber4", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;

        }

        if (selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 4)
        {
            PlayerPrefs.SetInt("cabbageUnlocked", 1);
            PlayerPrefs.SetInt("levelNumber5", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;

        }
        // Unlike fields 1 to 5, finishing field6 sets no unlock flag; it only resets the counter
        // and saves the score.
        if (selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 4)
        {

            PlayerPrefs.SetInt("levelNumber6", 0);
            PlayerPrefs.SetInt("HarvestingScore", (int)buttons.levelScore);
            buttonToChange.GetComponent<Image>().sprite = completed;

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Counts the shown score up by 2 per frame, so a score of 100 takes 50 frames; the last
        // step stops at the true value, odd or even.
        shownScore = System.Math.Min(shownScore + 2, (int)buttons.levelScore);
        // Reassigns the text every frame, including after the count has reached the final score.
        if (shownScore <= buttons.levelScore)
        {
            scoreTxt.text = shownScore + "";
        }
    }
}
