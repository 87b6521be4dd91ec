/*
 * Shows which missions are unlocked and handles the back key on the mission screen. Start reads
 * the shared static unlockPoint from PlayerPrefs and gives the first unlockPoint images their
 * active sprites. Pressing Escape while missionCanvas is active sets buttons_control_canvas's back
 * flag, and FixedUpdate enables anim once this object's Image sprite name contains "unlock".
 */
using UnityEngine;
using UnityEngine.UI;

public class mission_activation_anim : MonoBehaviour
{

    public Animator anim;
    public static int unlockPoint = 1;
    public Image[] img;
    public Sprite[] activeImg;
    public GameObject missionCanvas, menuCanvas;
    bool quitCanvasShow = false;
    void Start()
    {
        // A missing key reads as 0, so the default of 1 is kept until a value is saved. With
        // unlockPoint 3, images 0 to 2 get activeImg sprites 0 to 2 and the loop stops at 3.
        if (PlayerPrefs.GetInt("unlockPoint") != 0)
        {
            unlockPoint = PlayerPrefs.GetInt("unlockPoint");
        }
        if (img.Length != 0)
        {
            for (int i = 0; i < img.Length; i++)
            {
                if (unlockPoint > i)
                {
                    img[i].sprite = activeImg[i];
                }
                else
                {
                    break;
                }
            }
        }

    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (missionCanvas != null && missionCanvas.activeSelf)
            {
                PlayerPrefs.SetInt("MenuAnim", 1);
                buttons_control_canvas.isBackBtnClicked = true;
                buttons_control_canvas.isPlayBtnClicked = false;
            }

        }
    }

    void FixedUpdate()
    {

        if (GetComponent<Image>().sprite.name.Contains("unlock"))
        {

            anim.enabled = true;
        }

    }
}
