/*
 * Animates the mission map once a mission button is pressed. While index is 0, Update polls
 * buttons_control_canvas's ten mission flags, and the first set flag picks an index from 1 to 10.
 * After that, each frame grows rectTrans during the first 2 seconds and pans background so that
 * zoomObj[index] heads toward x 260 and y 200. On the first such frame it also spawns
 * fadeoutPrefeb. Nothing here resets index, tempTime or the latch flags, so the sequence plays
 * once per component instance.
 */
using UnityEngine;

public class mission_Zoom_Script : MonoBehaviour {

	public RectTransform rectTrans;
	/// <summary>
	/// Indexed by mission number from 1 to 10, so it needs at least 11 entries. Element 0 is never
	/// read, because index 0 means no mission has been chosen.
	/// </summary>
	public Transform[] zoomObj;
	int index;

	public Transform background;

	float tempTime;

	/// <summary>
	/// zoomSpeed is added to each scale axis once per frame, not per second, so the total zoom
	/// depends on frame rate. At 60 frames per second over the 2 seconds in time, about 120 frames
	/// add roughly 2.4 to each axis.
	/// </summary>
	public float zoomSpeed = .02f, addX = 20, addY = 8;
	float time = 2;
	public void Start()
	{
		index = 0;
	}

	public bool Flag;
	/// <summary>
	/// These are per-axis latches. Each pan direction runs only until the opposite condition is
	/// seen once; after that both flags are true and that axis stops moving.
	/// </summary>
	bool xGreater=false, xLess=false,yGreater=false, yLess=false;
	void Update () {
		    if (index == 0)
		    {
				// The flags are checked in order from 1 to 10, so if several are set, the lowest
				// mission number wins.
				if (buttons_control_canvas.isMission_1_BtnClicked) {
					index = 1;
					Flag = true;
				} else if (buttons_control_canvas.isMission_2_BtnClicked) {
					index = 2;
					Flag = true;
				} else if (buttons_control_canvas.isMission_3_BtnClicked) {
					index = 3;
					Flag = true;
				} else if (buttons_control_canvas.isMission_4_BtnClicked) {
					index = 4;
					Flag = true;
				} else if (buttons_control_canvas.isMission_5_BtnClicked) {
					index = 5;
					Flag = true;
				} else if (buttons_control_canvas.isMission_6_BtnClicked) {
					index = 6;
					Flag = true;
				} else if (buttons_control_canvas.isMission_7_BtnClicked) {
					index = 7;
					Flag = true;
				} else if (buttons_control_canvas.isMission_8_BtnClicked) {
					index = 8;
					Flag = true;
				} else if (buttons_control_canvas.isMission_9_BtnClicked) {
					index = 9;
					Flag = true;
				} else if (buttons_control_canvas.isMission_10_BtnClicked) {
					index = 10;
					Flag = true;
				
				}
		    }
		    else
		    {

                tempTime += Time.deltaTime;
                if (time > tempTime)
                {
                    rectTrans.localScale = new Vector3(rectTrans.localScale.x + zoomSpeed, rectTrans.localScale.y + zoomSpeed, rectTrans.localScale.z + zoomSpeed);
                   
                }


                // Steps left by addX while the target would stay at or right of 260, otherwise by
                // 1. If zoomObj moves one-for-one with background starting at x 300, the steps are
                // 20, 20, then 1, reaching 259.
                if (zoomObj[index].position.x >= 260 && !xGreater)
                {
                    if (zoomObj[index].position.x - addX >= 260)
                    {
                        background.position = new Vector3(background.position.x - addX, background.position.y, background.position.z);
                    }
                    else
                    {
                        background.position = new Vector3(background.position.x - 1, background.position.y, background.position.z);
                    }
                    xLess = true;

                }
                else
                {
                    // Once the target is left of 260, this latch blocks the leftward branch for
                    // good.
                    xGreater = true;
                }
                // This branch can only run if the first frame found the target left of 260,
                // because the leftward branch sets xLess on any frame it runs.
                if (zoomObj[index].position.x < 260 && !xLess)
                {
                    if (zoomObj[index].position.x + addX < 260)
                    {
                        background.position = new Vector3(background.position.x + addX, background.position.y, background.position.z);
                    }
                    else
                    {
                        background.position = new Vector3(background.position.x + 1, background.position.y, background.position.z);
                    }
                    xGreater = true;
                }
                else
                {
                    xLess = true;
                }
                  
                // The y axis uses the same latch scheme around 200 with addY, but here the addY
                // step needs the result to stay strictly above 200.
                if (zoomObj[index].position.y >= 200 && !yGreater)
                {
                    if (zoomObj[index].position.y - addY > 200)
                    {
                        background.position = new Vector3(background.position.x, background.position.y - addY, background.position.z);
                    }
                    else
                    {
                        background.position = new Vector3(background.position.x, background.position.y - 1, background.position.z);
                    }
                    yLess = true;
                }
                else
                {
                    yGreater = true;
                }
                if (zoomObj[index].position.y < 200 && !yLess)
                {
                    if (zoomObj[index].position.y + addY < 200)
                    {
                        background.position = new Vector3(background.position.x, background.position.y + addY, background.position.z);
                    }
                    else
                    {
                        background.position = new Vector3(background.position.x, background.position.y + 1, background.position.z);
                    }
                    yGreater = true;
                }
                else
                {
                    yLess = true;
                }
                // The prefab is spawned once at this object's transform and destroyed after 2.1
                // seconds. The isFadeout flag stops later frames from spawning more.
                if (isFadeout == false) {
                    GameObject obj = Instantiate(fadeoutPrefeb, transform.position, transform.rotation) as GameObject;
                    Destroy(obj, 2.1f);
                    isFadeout = true;
                }
                   
        }
	}
    public GameObject fadeoutPrefeb;
    public GameObject missionCanvas, menuCanvas;
    bool isFadeout = false;
   
}
