/*
 * Each frame drives the Animator float "back" toward 0.2 while the help button flag is set, and
 * toward 0 otherwise.
 */
using UnityEngine;

public class managehelp : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
        if (buttons_control_canvas.isHelpBtnClicked)
        {          
            GetComponent<Animator>().SetFloat("back", .2f, .2f, Time.deltaTime);
        }
        else {
            GetComponent<Animator>().SetFloat("back", 0, 0, Time.deltaTime);
     
        
        }
	}
}
