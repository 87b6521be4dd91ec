/*
 * Holds a static flag plus mission and menu canvas references; Start and FixedUpdate do nothing.
 */
using UnityEngine;

public class canvasGAmeSwitch : MonoBehaviour {

    public static bool flag = true;
    public GameObject mission_canvas;
    public GameObject menu_canvas;

    void Start() {

    }


    void FixedUpdate()
    {

        
    }
	
}
