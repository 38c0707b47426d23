/*
 * Runs one farming level on a chosen field and moves it through a stage number saved in
 * PlayerPrefs: "levelNumber" for field1 and "levelNumber2" to "levelNumber6" for fields 2 to 6.
 * Start reads the static selectionOfField.field and that stage, then sets up the scene for it: 1
 * is seeding, 2 is watering, 3 is harvesting and 4 is driving to the selling point. While the
 * vehicle drives, OnTriggerEnter counts seeded and harvested objects and grows a progress bar.
 * Update compares those counts with static totals, writes the next stage (2 or 4) and shows the
 * level-complete UI. Entering the selling shop fades out and loads another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ColliderDetectionForMesh : MonoBehaviour
{
    public GameObject[] field;
    public GameObject[] seed;
    public GameObject[] wheatSeed;
    public int fieldCount;
    /// <summary>
    /// Number of "seed" objects this vehicle has planted in this scene; Update finishes seeding
    /// once it reaches seedBeforeQuantity.
    /// </summary>
    public int seedCount;
    /// <summary>
    /// Static count of crops left to harvest; each harvested object lowers it by 1, and Update
    /// finishes harvesting when it is 1 or less. Because it is static, it keeps its value across
    /// scene loads unless something resets it.
    /// </summary>
    public static float cuttedwheat;
    public float levelScore = 500;
    public GameObject levelComplete;
    public GameObject plowTool;
    public GameObject seedingTool;
    public GameObject airfcraftControl;
    public GameObject arrowControl;
    public GameObject carsPakage;
    public GameObject wateringButton;
    public GameObject seedsForPumpkin;
    public GameObject tractor;
    public GameObject harvester;
    public GameObject tractorwheel1;
    public GameObject tractorwheel2;
    public GameObject tractorwheel3;
    public GameObject tractorwheel4;
    public GameObject pumpkinAndCabbgeHarvester;
    public GameObject percentage;
    int harvestedValue;

    /// <summary>
    /// Static flag set to true on the first harvested object in OnTriggerEnter; it is never cleared
    /// here except in Start.
    /// </summary>
    public static bool arrowDisable;
    public GameObject DustParticles;
    public GameObject arrow;
    public AudioClip tractorOn;
    public AudioClip TractorRunning;
    public AudioClip TractorOff;
    AudioSource audio;

    RectTransform objectRectTransform;
    /// <summary>
    /// Bar width added per object in OnTriggerEnter, so the full bar grows by 346 over one complete
    /// pass.
    /// </summary>
    public float percent;
    /// <summary>
    /// Static totals: seedQuantity divides the bar for harvesting and seedBeforeQuantity divides it
    /// for seeding and also sets the seeding target in Update.
    /// </summary>
    public static float seedQuantity;
    public static float fieldQuantity;
    public static float seedBeforeQuantity;
    /// <summary>
    /// Crop planes for seeding and harvesting; Start turns on the one that matches the selected
    /// field.
    /// </summary>
    public GameObject wheatPlane;
    public GameObject cornPlane;
    public GameObject ricePlane;
    public GameObject sugarCanePlane;
    public GameObject cabbagePlane;
    public GameObject pumpkinPlane;


    /// <summary>
    /// Crop planes for the watering stage, one per field, turned on in Start's stage 2 branches.
    /// </summary>
    public GameObject wheatWPlane;
    public GameObject cornWPlane;
    public GameObject riceWPlane;
    public GameObject sugarWCanePlane;
    public GameObject cabbageWPlane;
    public GameObject pumpkinWPlane;


    public GameObject mainPanel;

    public GameObject loadingPanel;

    public GameObject SellingPoint;

    public GameObject fadeInPanel;

    public GameObject stars;
    public GameObject stars1;
    public static int assignedScore;

    /// <summary>
    /// Grows by 1 each frame while water is pressed, and that frame's value is added to the bar
    /// width.
    /// </summary>
    public int counter;

    public Text instruction;
    public Text instructionToTap;
    /// <summary>
    /// Static, so it outlives scene loads; Start sets it back to false, and Update sets it to true
    /// when a stage is finished.
    /// </summary>
    public static bool isLevelCompleted;
    /// <summary>
    /// Shows two instruction lines for 3 seconds each, then clears the text, so the whole run takes
    /// 6 seconds of scaled time.
    /// </summary>
    IEnumerator textInstructions()
    {
        instruction.text = "'开拖拉机\n去播种'";
        yield return new WaitForSeconds(3);
        instruction.text = "'跟着\n红箭头'";
        yield return new WaitForSeconds(3);
        instruction.text = string.Empty;
    }

    /// <summary>
    /// Runs every stage check one after another, and each field has a separate PlayerPrefs key.
    /// Only branches whose key matches the selected field and whose stored value matches the stage
    /// can run. If the key has no stored value, GetInt returns 0, so no stage branch runs.
    /// </summary>
    void Start()

    {
        isLevelCompleted = false;
        // Harvest completion on field4 sets timeScale to 0. Setting it back to 1 here is needed
        // because WaitForSeconds counts scaled time and would never end while time is stopped.
        Time.timeScale = 1;
        // Needs an active object named "progressbar" with a RectTransform in the scene, because
        // Find returns null when there is none. All bar growth in Update and OnTriggerEnter goes
        // through this reference.
        objectRectTransform = GameObject.Find("progressbar").GetComponent<RectTransform>();
        audio = gameObject.GetComponent<AudioSource>();
        arrowDisable = false;

        // A value other than "aircraft" or "arrow", including an unset key that returns an empty
        // string, leaves both controls as the scene sets them.
        if (PlayerPrefs.GetString("control") == "aircraft")
        {
            airfcraftControl.SetActive(true);
            arrowControl.SetActive(false);
        }
        if (PlayerPrefs.GetString("control") == "arrow")
        {
            airfcraftControl.SetActive(false);
            arrowControl.SetActive(true);
        }
        // Both arrays are filled by tag once, here. Objects retagged later, such as field2's seeds
        // at stage 3, do not move between the arrays.
        seed = GameObject.FindGameObjectsWithTag("seed");
        wheatSeed = GameObject.FindGameObjectsWithTag("cuttingReady");

        //Plow Start Up
        #region

        if (PlayerPrefs.GetInt("levelNumber") == 1 && selectionOfField.field == "field1")
        {
            // Coroutines here are started by string name. Renaming textInstructions, sellingText
            // or fadeIn breaks these calls without a compile error.
            StartCoroutine("textInstructions");
            instructionToTap.text = "点击播种";

            // Stage 1 is seeding: the seeding tool replaces the plow. Stage 1 never checks the
            // plow tool again.
            plowTool.SetActive(false);
            seedingTool.SetActive(true);
            wheatPlane.SetActive(true);

            // Stretches each seed 1.5 times on y only, keeping x and z at 1.
            for (int i = 0; i <= seed.Length - 1; i++)
            {

                seed[i].transform.localScale = new Vector3(1f, 1.5f, 1f);
            }

            // Harvest-ready crops are hidden and cannot be hit during seeding, so driving over
            // them does not count toward harvest.
            for (int j = 0; j <= wheatSeed.Length - 1; j++)
            {
                wheatSeed[j].GetComponent<BoxCollider>().enabled = false;
                wheatSeed[j].GetComponent<SpriteRenderer>().enabled = false;
            }
        }


        if (PlayerPrefs.GetInt("levelNumber2") == 1 && selectionOfField.field == "field2")
        {
            Debug.Log("chlo");
            StartCoroutine("textInstructions");
            instructionToTap.text = "点击播种";
            plowTool.SetActive(false);
            seedingTool.SetActive(true);
            cornPlane.SetActive(true);
            // Field2's harvest objects are hidden through a MeshRenderer here, where fields 1 and
            // 3 to 6 use a SpriteRenderer.
            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {

                wheatSeed[i].GetComponent<BoxCollider>().enabled = false;
                wheatSeed[i].GetComponent<MeshRenderer>().enabled = false;
            }

        }

        if (PlayerPrefs.GetInt("levelNumber3") == 1 && selectionOfField.field == "field3")
        {
            StartCoroutine("textInstructions");
            instructionToTap.text = "点击播种";
            plowTool.SetActive(false);
            seedingTool.SetActive(true);
            ricePlane.SetActive(true);
            for (int i = 0; i <= seed.Length - 1; i++)
            {

                seed[i].transform.localScale = new Vector3(1f, 1.5f, 1f);
            }

            for (int j = 0; j <= wheatSeed.Length - 1; j++)
            {
                wheatSeed[j].GetComponent<BoxCollider>().enabled = false;
                wheatSeed[j].GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        if (PlayerPrefs.GetInt("levelNumber4") == 1 && selectionOfField.field == "field4")
        {
            StartCoroutine("textInstructions");
            instructionToTap.text = "点击播种";
            plowTool.SetActive(false);
            seedingTool.SetActive(true);
            pumpkinPlane.SetActive(true);
            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {
                wheatSeed[i].GetComponent<BoxCollider>().enabled = false;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = false;
            }

        }
        if (PlayerPrefs.GetInt("levelNumber5") == 1 && selectionOfField.field == "field5")
        {
            StartCoroutine("textInstructions");
            instructionToTap.text = "点击播种";
            plowTool.SetActive(false);
            seedingTool.SetActive(true);
            sugarCanePlane.SetActive(true);
            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {
                wheatSeed[i].GetComponent<BoxCollider>().enabled = false;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = false;
            }

        }
        if (PlayerPrefs.GetInt("levelNumber6") == 1 && selectionOfField.field == "field6")
        {
            StartCoroutine("textInstructions");
            instructionToTap.text = "点击播种";
            plowTool.SetActive(false);
            seedingTool.SetActive(true);
            cabbagePlane.SetActive(true);
            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {
                wheatSeed[i].GetComponent<BoxCollider>().enabled = false;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = false;
            }

        }
        //harvester start up
        #endregion
        if (PlayerPrefs.GetInt("levelNumber") == 3 && selectionOfField.field == "field1")
        {
            // Stage 3 is harvesting: the harvester replaces the tractor and its four wheels, the
            // seeds are hidden and cannot collide, and the harvest-ready crops are shown and can
            // be hit.
            Debug.Log("F1 chl gya");
            StartCoroutine("textInstructions");
            tractor.SetActive(false);
            harvester.SetActive(true);
            tractorwheel1.SetActive(false);
            instructionToTap.text = "点击收获";
            tractorwheel2.SetActive(false);
            tractorwheel3.SetActive(false);
            tractorwheel4.SetActive(false);
            wheatPlane.SetActive(true);
            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = false;
            }
            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {
                wheatSeed[i].GetComponent<BoxCollider>().enabled = true;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        if (PlayerPrefs.GetInt("levelNumber2") == 3 && selectionOfField.field == "field2")
        {
            StartCoroutine("textInstructions");
            tractor.SetActive(false);
            harvester.SetActive(true);

            tractorwheel1.SetActive(false);
            tractorwheel2.SetActive(false);
            tractorwheel3.SetActive(false);
            tractorwheel4.SetActive(false);
            cornPlane.SetActive(true);
            instructionToTap.text = "点击收获";

            // Field2 harvests its seed objects instead of the harvest-ready array: it enlarges
            // them to 120 on every axis and retags them "cuttingReady" so that OnTriggerEnter's
            // harvest branch counts them.
            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = true;
                seed[i].GetComponent<MeshRenderer>().enabled = true;
                seed[i].transform.localScale = new Vector3(120, 120, 120);
                seed[i].transform.tag = "cuttingReady";
            }

        }

        if (PlayerPrefs.GetInt("levelNumber3") == 3 && selectionOfField.field == "field3")
        {
            StartCoroutine("textInstructions");
            tractor.SetActive(false);
            harvester.SetActive(true);

            tractorwheel1.SetActive(false);
            tractorwheel2.SetActive(false);
            tractorwheel3.SetActive(false);
            tractorwheel4.SetActive(false);
            ricePlane.SetActive(true);
            instructionToTap.text = "点击收获";


            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = false;
            }
            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {
                wheatSeed[i].GetComponent<BoxCollider>().enabled = true;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = true;
            }
        }

        if (PlayerPrefs.GetInt("levelNumber4") == 3 && selectionOfField.field == "field4")
        {
            StartCoroutine("textInstructions");
            tractor.SetActive(false);
            harvester.SetActive(true);

            tractorwheel1.SetActive(false);
            tractorwheel2.SetActive(false);
            tractorwheel3.SetActive(false);
            tractorwheel4.SetActive(false);
            pumpkinPlane.SetActive(true);
            instructionToTap.text = "点击收获";

            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = false;
            }

            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {
                Debug.Log("HI baby");
                wheatSeed[i].GetComponent<BoxCollider>().enabled = true;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        if (PlayerPrefs.GetInt("levelNumber5") == 3 && selectionOfField.field == "field5")
        {
            StartCoroutine("textInstructions");
            tractor.SetActive(false);
            harvester.SetActive(true);

            tractorwheel1.SetActive(false);
            tractorwheel2.SetActive(false);
            tractorwheel3.SetActive(false);
            tractorwheel4.SetActive(false);
            sugarCanePlane.SetActive(true);
            instructionToTap.text = "点击收获";

            for (int i = 0; i <= seed.Length - 1; i++)
            {

                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = false;
            }

            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {
                wheatSeed[i].GetComponent<BoxCollider>().enabled = true;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        if (PlayerPrefs.GetInt("levelNumber6") == 3 && selectionOfField.field == "field6")
        {
            StartCoroutine("textInstructions");
            tractor.SetActive(false);
            harvester.SetActive(true);

            tractorwheel1.SetActive(false);
            tractorwheel1.SetActive(false);
            tractorwheel2.SetActive(false);
            tractorwheel3.SetActive(false);
            tractorwheel4.SetActive(false);
            cabbagePlane.SetActive(true);
            instructionToTap.text = "点击收获";

            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = false;
            }

            for (int i = 0; i <= wheatSeed.Length - 1; i++)
            {

                wheatSeed[i].GetComponent<BoxCollider>().enabled = true;
                wheatSeed[i].GetComponent<SpriteRenderer>().enabled = true;

            }
        }


        //Watering 
        #region
        if (PlayerPrefs.GetInt("levelNumber") == 2 && selectionOfField.field == "field1")
        {
            // Stage 2 is watering: the driving controls, the main panel and the vehicle package
            // are hidden, and only the watering button drives progress (see Update).
            arrowControl.SetActive(false);
            airfcraftControl.SetActive(false);
            wateringButton.SetActive(true);
            wheatWPlane.SetActive(true);
            mainPanel.SetActive(false);
            instruction.text = string.Empty;
            instructionToTap.text = "打开水龙头，拿好水";



            // Seeds are shown as planted, but their colliders are off, so nothing is counted
            // during watering.
            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = true;
            }
            carsPakage.SetActive(false);
        }


        if (PlayerPrefs.GetInt("levelNumber2") == 2 && selectionOfField.field == "field2")
        {
            arrowControl.SetActive(false);
            airfcraftControl.SetActive(false);
            wateringButton.SetActive(true);
            cornWPlane.SetActive(true);
            mainPanel.SetActive(false);
            instruction.text = string.Empty;
            instructionToTap.text = "打开水龙头，拿好水";


            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = true;
            }
            carsPakage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelNumber3") == 2 && selectionOfField.field == "field3")
        {
            arrowControl.SetActive(false);
            airfcraftControl.SetActive(false);
            wateringButton.SetActive(true);
            riceWPlane.SetActive(true);
            mainPanel.SetActive(false);
            instruction.text = string.Empty;
            instructionToTap.text = "打开水龙头，拿好水";



            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = true;
            }
            carsPakage.SetActive(false);

        }
        if (PlayerPrefs.GetInt("levelNumber4") == 2 && selectionOfField.field == "field4")
        {
            arrowControl.SetActive(false);
            airfcraftControl.SetActive(false);
            wateringButton.SetActive(true);
            pumpkinWPlane.SetActive(true);
            mainPanel.SetActive(false);
            instruction.text = string.Empty;
            instructionToTap.text = "打开水龙头，拿好水";


            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = true;
            }
            carsPakage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelNumber5") == 2 && selectionOfField.field == "field5")
        {
            arrowControl.SetActive(false);
            airfcraftControl.SetActive(false);
            wateringButton.SetActive(true);
            sugarWCanePlane.SetActive(true);
            mainPanel.SetActive(false);
            instruction.text = string.Empty;
            instructionToTap.text = "打开水龙头，拿好水";


            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = true;
            }
            carsPakage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levelNumber6") == 2 && selectionOfField.field == "field6")
        {
            arrowControl.SetActive(false);
            airfcraftControl.SetActive(false);
            wateringButton.SetActive(true);
            cabbageWPlane.SetActive(true);
            mainPanel.SetActive(false);
            instruction.text = string.Empty;
            instructionToTap.text = "打开水龙头，拿好水";


            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<BoxCollider>().enabled = false;
                seed[i].GetComponent<MeshRenderer>().enabled = true;
            }
            carsPakage.SetActive(false);
        }
        #endregion
        // Because && binds tighter than ||, the nested brackets do not change the result: this is
        // true when the selected field's own key is 4, for example field3 with "levelNumber3"
        // equal to 4.
        if (selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 4 || (selectionOfField.field == "field2" &&
             PlayerPrefs.GetInt("levelNumber2") == 4 || (selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 4 || (selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 4 || selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 4
           || selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 4))))
        {


            StartCoroutine("sellingText");
            instructionToTap.text = string.Empty;
            for (int i = 0; i <= seed.Length - 1; i++)
            {
                seed[i].GetComponent<MeshRenderer>().enabled = false;
                seed[i].GetComponent<BoxCollider>().enabled = false;
            }

            for (int j = 0; j <= wheatSeed.Length - 1; j++)
            {
                wheatSeed[j].GetComponent<BoxCollider>().enabled = false;
                wheatSeed[j].GetComponent<SpriteRenderer>().enabled = false;
            }
            SellingPoint.SetActive(true);
            // Turns on this object's own BoxCollider, so its trigger can reach the "sellingShop"
            // object in OnTriggerEnter.
            gameObject.GetComponent<BoxCollider>().enabled = true;
            plowTool.SetActive(false);
            seedingTool.SetActive(false);
            mainPanel.SetActive(false);
        }




    }

    /// <summary>
    /// Shows the selling instruction for 5 seconds of scaled time, then clears it.
    /// </summary>
    IEnumerator sellingText()
    {
        instruction.text = "跟着\n红箭头";
        yield return new WaitForSeconds(5);
        instruction.text = string.Empty;
    }
    /// <summary>
    /// StartCoroutine runs this up to its first yield at once. Clearing buttons.tractorOn there
    /// stops Update from starting it again on the next frame. After 5 seconds it swaps the start-up
    /// clip for the running clip.
    /// </summary>
    IEnumerator AudiosHandling()
    {
        Debug.Log("audioPlayed");
        buttons.tractorOn = false;
        audio.clip = tractorOn;
        audio.Play();
        yield return new WaitForSeconds(5);
        audio.clip = TractorRunning;
        audio.Play();
    }

    /// <summary>
    /// Every check here runs each frame, and none of them depends on the stage set up in Start,
    /// except the arrow targets. The completion blocks keep writing PlayerPrefs and turning on UI
    /// every frame for as long as their condition holds.
    /// </summary>
    void Update()
    {
        if (buttons.tractorOn)
        {
            StartCoroutine("AudiosHandling");
        }
        if (buttons.waterPressed)
        {
            counter++;

            // Width grows by the counter's current value, not by a fixed step. Three pressed
            // frames add 1, 2 and 3, so the bar widens by 6 in total.
            objectRectTransform.sizeDelta = new Vector2(objectRectTransform.rect.width + counter, objectRectTransform.rect.height);


        }


        // True unless the selected field's key is 4, so the red arrow points at "arrowPosition" in
        // stages 0 to 3. The object is looked up by name every frame.
        if ((selectionOfField.field != "field1" || PlayerPrefs.GetInt("levelNumber") != 4) && (selectionOfField.field != "field2" || PlayerPrefs.GetInt("levelNumber2") != 4) && (selectionOfField.field != "field3" || PlayerPrefs.GetInt("levelNumber3") != 4) && (selectionOfField.field != "field4" || PlayerPrefs.GetInt("levelNumber4") != 4) && (selectionOfField.field != "field5" || PlayerPrefs.GetInt("levelNumber5") != 4) && (selectionOfField.field != "field6" || PlayerPrefs.GetInt("levelNumber6") != 4))
        {
            arrow.transform.LookAt(GameObject.Find("arrowPosition").transform.position);
        }
        // This is the exact complement of the check above, so exactly one target is aimed at each
        // frame. It is true only if the selected field's key is 4.
        if (selectionOfField.field == "field1" && PlayerPrefs.GetInt("levelNumber") == 4 || selectionOfField.field == "field2" && PlayerPrefs.GetInt("levelNumber2") == 4 || selectionOfField.field == "field3" && PlayerPrefs.GetInt("levelNumber3") == 4 || selectionOfField.field == "field4" && PlayerPrefs.GetInt("levelNumber4") == 4 || selectionOfField.field == "field5" && PlayerPrefs.GetInt("levelNumber5") == 4 || selectionOfField.field == "field6" && PlayerPrefs.GetInt("levelNumber6") == 4)
        {
            arrow.transform.LookAt(GameObject.Find("arrowPositions").transform.position);
        }
        // Seeding is finished when the planted count reaches the static total. For example, with
        // seedBeforeQuantity 40, the 40th planted seed saves stage 2 for the selected field.
        if (seedCount >= seedBeforeQuantity)
        {
            Debug.Log("a le");


            #region
            if (selectionOfField.field == "field1")
            {
                // Saves stage 2, so the next Start for field1 sets up watering.
                PlayerPrefs.SetInt("levelNumber", 2);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }

            if (selectionOfField.field == "field2")
            {
                PlayerPrefs.SetInt("levelNumber2", 2);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }

            if (selectionOfField.field == "field3")
            {
                PlayerPrefs.SetInt("levelNumber3", 2);

                stars.SetActive(true);
                stars1.SetActive(true);

                levelComplete.SetActive(true);
                isLevelCompleted = true;

            }
            if (selectionOfField.field == "field4")
            {
                PlayerPrefs.SetInt("levelNumber4", 2);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }
            if (selectionOfField.field == "field5")
            {
                PlayerPrefs.SetInt("levelNumber5", 2);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }
            if (selectionOfField.field == "field6")
            {
                PlayerPrefs.SetInt("levelNumber6", 2);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }
            #endregion
        }


        // Harvest is finished once the remaining count drops to 1 or below. For example, starting
        // at 30, the 29th harvested object brings it to 1.
        if (cuttedwheat <= 1)
        {
            #region
            if (selectionOfField.field == "field1")
            {
                // Saves stage 4, so the next Start for field1 sets up the trip to the selling
                // point.
                PlayerPrefs.SetInt("levelNumber", 4);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }

            if (selectionOfField.field == "field2")
            {
                PlayerPrefs.SetInt("levelNumber2", 4);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }

            if (selectionOfField.field == "field3")
            {
                PlayerPrefs.SetInt("levelNumber3", 4);

                stars.SetActive(true);
                stars1.SetActive(true);
                isLevelCompleted = true;

                levelComplete.SetActive(true);
            }
            if (selectionOfField.field == "field4")
            {
                PlayerPrefs.SetInt("levelNumber4", 4);
                stars.SetActive(true);
                stars1.SetActive(true);
                // Only field4's branch stops time. This freezes physics and scaled-time coroutines
                // until Start sets timeScale back to 1.
                Time.timeScale = 0;
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }
            if (selectionOfField.field == "field5")
            {
                PlayerPrefs.SetInt("levelNumber5", 4);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }
            if (selectionOfField.field == "field6")
            {
                PlayerPrefs.SetInt("levelNumber6", 4);
                stars.SetActive(true);
                stars1.SetActive(true);
                levelComplete.SetActive(true);
                isLevelCompleted = true;
            }
            #endregion
        }

    }
    /// <summary>
    /// The tag checks are separate ifs in sequence. Each counting branch retags the hit object
    /// "changed", so the later checks, and any later entry by the same object, do not count it
    /// again.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

        if (col.transform.tag == "seed")
        {
            // Float division, because seedBeforeQuantity is a float. With 100 seeds, each one adds
            // 3.46 to the width. A total of 0 gives infinity.
            percent = 346 / seedBeforeQuantity;
            objectRectTransform.sizeDelta = new Vector2(objectRectTransform.rect.width + percent, objectRectTransform.rect.height);

            // Showing the seed's mesh is what makes a planted seed visible.
            col.transform.GetComponent<MeshRenderer>().enabled = true;
            col.transform.tag = "changed";
            seedCount = seedCount + 1;
        }

        if (col.transform.tag == "cuttingReady")
        {
            // The same split of 346 as seeding, but divided by seedQuantity. For example, 50 crops
            // add 6.92 each.
            percent = 346 / seedQuantity;
            objectRectTransform.sizeDelta = new Vector2(objectRectTransform.rect.width + percent, objectRectTransform.rect.height);

            arrowDisable = true;
            // Fields 1 and 3 hide the sprite and destroy the collider. The other fields keep the
            // collider and rely on the "changed" tag to avoid counting the same object twice.
            if (selectionOfField.field == "field1" || selectionOfField.field == "field3")
            {
                col.transform.GetComponent<SpriteRenderer>().enabled = false;
                Destroy(col.GetComponent<BoxCollider>());
            }
            else
            {
                // Field2's retagged seed objects have a mesh instead of a sprite, so a missing
                // SpriteRenderer means the mesh is hidden instead.
                if (col.transform.GetComponent<SpriteRenderer>() == null)
                {
                    col.transform.GetComponent<MeshRenderer>().enabled = false;

                }
                else
                {
                    col.transform.GetComponent<SpriteRenderer>().enabled = false;

                }

            }
            cuttedwheat -= 1;
            harvestedValue = harvestedValue + 1;
            col.transform.tag = "changed";
        }

        // Reaching the shop starts the fade and the scene load.
        if (col.transform.tag == "sellingShop")
        {
            StartCoroutine("fadeIn");

        }


    }
    /// <summary>
    /// Hides both driving controls under the fade, waits 1 second, shows the loading panel, then
    /// loads scene index 3 after another 0.5 seconds of scaled time.
    /// </summary>
    IEnumerator fadeIn()
    {
        fadeInPanel.SetActive(true);
        airfcraftControl.SetActive(false);
        arrowControl.SetActive(false);
        yield return new WaitForSeconds(1);
        loadingPanel.SetActive(true);
        yield return new WaitForSeconds(.5f);
        Application.LoadLevel(3);
    }
    /// <summary>
    /// Leaving an object tagged "field1" turns the dust effect off. No other tag, including the
    /// other fields' tags, changes it here.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        if (col.transform.tag == "field1")
        {
            DustParticles.SetActive(false);
        }
    }


}
