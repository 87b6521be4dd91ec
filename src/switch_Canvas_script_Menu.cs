/*
 * Switches between the menu canvas and the mission canvas when the static play or back click flags
 * on buttons_control_canvas are set. Update polls both flags every frame. Each switch runs once,
 * and then only again after the opposite switch re-arms it. Normally a fade-out prefab is spawned
 * and the canvases swap 1.5 s later with a fade-in. When returnFromGame is set, the swap happens
 * at once with no fades, and the swap then clears returnFromGame. Each switch stores the chosen
 * canvas in PlayerPrefs under MissionMenu.
 */
using UnityEngine;

public class switch_Canvas_script_Menu : MonoBehaviour
{
    /// <summary>
    /// The once flags block repeat handling while a click flag stays true; the fade-in flags limit
    /// the fade-in to the first swap after re-arming.
    /// </summary>
    bool isPlayOnce = true;
    bool isPlayFadeIn = true;
    bool isBackOnce = true;
    bool isBackFadeIn = true;

	public GameObject fadeOutPrefeb;
	public GameObject fadeInPrefeb;

	public GameObject menuCanvas;
	public GameObject missionCanvas;

    public static bool returnFromGame = false;
	GameObject fadeOutGameObj;
	GameObject fadeInGameObj;


	void Update ()
	{
        if (buttons_control_canvas.isPlayBtnClicked == true)
        {
            if (isPlayOnce)
            {
                if (!returnFromGame)
                {
                    fadeOutGameObj = Instantiate(fadeOutPrefeb, transform.position, transform.rotation) as GameObject;
                    // The fade-out lives 1.6 s, so it still exists when the delayed swap runs at
                    // 1.5 s.
                    Destroy(fadeOutGameObj, 1.6f);
                    Invoke("waitForSwitch_Menu_to_Mission", 1.5f);
                }
                else
                {
                    waitForSwitch_Menu_to_Mission();
                }
                isPlayOnce = false;
                isBackOnce = true; 
                isBackFadeIn = true;

                // 1 marks the mission canvas; the back branch stores 2 for the menu.
                PlayerPrefs.SetInt("MissionMenu", 1);
            }
        }

        if (buttons_control_canvas.isBackBtnClicked == true)
        {
            if (isBackOnce)
            {
                if (!returnFromGame)
                {
                    fadeOutGameObj = Instantiate(fadeOutPrefeb, transform.position, transform.rotation) as GameObject;
                    Destroy(fadeOutGameObj, 1.6f);
                    Invoke("waitForSwitch_Mission_to_Menu", 1.5f);
                }
                else
                {
                    waitForSwitch_Mission_to_Menu();
                }
                isBackOnce = false;
                isPlayOnce = true; 
                isPlayFadeIn = true;

                PlayerPrefs.SetInt("MissionMenu", 2);
        	}
        }
	}

    void waitForSwitch_Menu_to_Mission()
    {
    	if (isPlayFadeIn)
    	{
            if (!returnFromGame)
            {
                fadeInGameObj = Instantiate(fadeInPrefeb, transform.position, transform.rotation) as GameObject;
                Destroy(fadeInGameObj, 1.1f);
            }
    		isPlayFadeIn = false;
    	}
    	menuCanvas.SetActive(false);
    	missionCanvas.SetActive(true);
        returnFromGame = false;
    }

    void waitForSwitch_Mission_to_Menu()
    {
        if (isBackFadeIn)
        {
            if (!returnFromGame)
            {
                fadeInGameObj = Instantiate(fadeInPrefeb, transform.position, transform.rotation) as GameObject;
                Destroy(fadeInGameObj, 1.1f);
            }
            isBackFadeIn = false;
        }
        menuCanvas.SetActive(true);
        missionCanvas.SetActive(false);
        returnFromGame = false;
    }
}
