using UnityEngine;

public class image_hurt : MonoBehaviour {


    /// <summary>
    /// Selects the hurt overlay: 0 shows pic1, 1 shows pic2, and any other value leaves both as
    /// they were.
    /// </summary>
    public static int noOfPicDisplay=0;
    public GameObject pic1, pic2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Runs every frame, so a change to the static counter from anywhere shows on the next
        // frame.
        if (noOfPicDisplay == 0)
        {
            pic2.SetActive(false);
            pic1.SetActive(true);
           
        }
        else if (noOfPicDisplay == 1)
        {
            pic1.SetActive(false);
            pic2.SetActive(true);
        
        }
    }
}
