/*
 * Prepares the field scene for the field named in selectionOfField.field. It activates the
 * matching entry of fields and sets three static quantities on ColliderDetectionForMesh. Fields 2
 * and 4 get 300, 300 and 180, and the others get 600, 600 and 360, so the third value is 60% of
 * the other two in every case. An unrecognised name activates nothing and leaves the static values
 * as they were.
 */
using UnityEngine;

public class selectedField : MonoBehaviour {
    public GameObject[] fields;
    public GameObject[] arrows;


    // Use this for initialization
    void Start () {
        // Time scale is global and survives scene loads, so this clears any pause (scale 0) left
        // by an earlier scene.
        Time.timeScale = 1;
 
	    if(selectionOfField.field=="field1")
        {
            // Assumes fields holds at least six objects in field order; field1 uses index 0.
            fields[0].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 600;
            ColliderDetectionForMesh.seedQuantity = 600;
            ColliderDetectionForMesh.seedBeforeQuantity=360;
        }
        if ( selectionOfField.field == "field2" )
        {
            fields[1].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 300;
            ColliderDetectionForMesh.seedQuantity = 300;
            ColliderDetectionForMesh.seedBeforeQuantity=180;
        }
        if ( selectionOfField.field == "field3" )
        {
            fields[2].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 600;
            ColliderDetectionForMesh.seedQuantity = 600;
            ColliderDetectionForMesh.seedBeforeQuantity = 360;
        }
        if (selectionOfField.field == "field4")
        {
            fields[3].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 300;
            ColliderDetectionForMesh.seedQuantity = 300;
            ColliderDetectionForMesh.seedBeforeQuantity = 180;
        }
        if ( selectionOfField.field == "field5" )
        {
            fields[4].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 600;
            ColliderDetectionForMesh.seedQuantity = 600;
            ColliderDetectionForMesh.seedBeforeQuantity = 360;
        }

        if (selectionOfField.field == "field6")
        {
            fields[5].SetActive(true);
            ColliderDetectionForMesh.cuttedwheat = 600;
            ColliderDetectionForMesh.seedQuantity = 600;
            ColliderDetectionForMesh.seedBeforeQuantity = 360;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
