/*
 * Runs a scripted tour of a level. Static flags raised elsewhere make it turn the player toward a
 * waypoint or target. It then raises FPSmoveScript flags, shows weapon or congratulation panels
 * and records mission progress. Each frame Update turns the transform by the first set pointN flag
 * and by the first set afterP flag, and one-shot guards make each step schedule its delayed
 * handler with Invoke only once. Those handlers clear the flag that started them, re-arm the
 * guard, and either raise the next FPSmoveScript flag or end the step by restoring mouse look and
 * counting it in positionNo. Some endings also raise the saved unlock point and, half a second
 * later, nearly freeze time while a panel is shown; a tap, accepted once waitToContinue is true,
 * animates the panel out, restores time and equips the weapon the panel shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSrotateScript : MonoBehaviour {

    /// <summary>
    /// Public static so other scripts can start a waypoint step without a reference. Update tests
    /// them with one else-if chain from 1 to 12, so if two are set only the lowest-numbered one
    /// runs until its handler clears it. Nothing in this class sets them to true.
    /// </summary>
    public static bool point1;
    public static bool point2;
    public static bool point3;
    public static bool point4;
    public static bool point5;
    public static bool point6;
    public static bool point7;
    public static bool point8;
    public static bool point9;
    public static bool point10;
    public static bool point11;
    public static bool point12;

    /// <summary>
    /// Count of finished steps: each end-of-step handler adds one. Nothing in this class reads or
    /// resets it, and as a static it keeps its value for as long as the process runs.
    /// </summary>
    public static int positionNo;

    /// <summary>
    /// Look targets for the turns. Only their positions are read, and every turn is flattened to a
    /// rotation about the vertical axis.
    /// </summary>
    public Transform position1;
    public Transform position2;
    public Transform position3;
    public Transform position4;
    public Transform position5;
    public Transform position6;
    public Transform position7;
    public Transform position8_1;
    public Transform position8_2;
    public Transform position8_3;
    public Transform position8_4;
    public Transform position8_5;
    public Transform position8_6;
    public Transform position8_7;
    public Transform position8_8;
    public Transform position8_9;
    public Transform position9_1;
    public Transform position9_2;
    public Transform position9_3;
    public Transform position10;
    public Transform position11;
    public Transform position12;

    /// <summary>
    /// Look target of the afterP3 turn. The Room fields and pillar below are likewise look targets
    /// for later after-steps.
    /// </summary>
    public Transform bathCurtons;

    public Transform RoomA1;
    public Transform RoomB1;
    public Transform RoomC1;
    public Transform RoomA2;
    public Transform RoomB2;
    public Transform RoomC2;
    public Transform pillar;  
    /// <summary>
    /// Mouse-look component. It is disabled when a waypoint step schedules its handler, so it does
    /// not steer the view during the scripted turn. Each handler that ends a step enables it again.
    /// </summary>
    public SmoothMouseLook camCtrlStript;

    /// <summary>
    /// Read every frame by Update: while false, the walker's inputY is held at 1, and while true it
    /// is set to 0. Several after-steps set it false, and the handlers that end those steps set it
    /// back to true.
    /// </summary>
    public static bool isMoveable = true;

    /// <summary>
    /// Flags for the step that follows a move. They are tested in a single else-if chain in
    /// declaration order, so the first set one wins. This class only ever clears them; raising them
    /// is left to other scripts.
    /// </summary>
    public static bool afterP1;
    public static bool afterP2;
    public static bool afterP3;
    public static bool afterP4_1;
    public static bool afterP4_2;
    public static bool afterP5;
    public static bool afterP6;
    public static bool afterP7;
    public static bool afterP8_1;
    public static bool afterP8_2;
    public static bool afterP8_3;
    public static bool afterP8_4;
    public static bool afterP8_5;
    public static bool afterP8_6;
    public static bool afterP8_7;
    public static bool afterP8_8;
    public static bool afterP8_9;
    public static bool afterP9_1;
    public static bool afterP9_2;
    public static bool afterP9_3;
    public static bool afterP10_1;
    public static bool afterP10_2;
    public static bool afterP11;
    public static bool afterP12;
    /// <summary>
    /// Walker whose inputY Update overwrites every frame from isMoveable.
    /// </summary>
    public FPSRigidBodyWalker player;
    public PlayerWeapons playerWeapon;
    public WeaponBehavior weaponBehaviour;
    public manage_bullets manageBullets;

    /// <summary>
    /// Multiplied by Time.deltaTime to form the Slerp fraction each frame. At 60 frames per second
    /// that is about 0.083, so each frame closes roughly 8% of the remaining angle, and after one
    /// second about 0.5% of the turn is left.
    /// </summary>
    private float rotationSpeed = 5f;
    /// <summary>
    /// Both start true, so the first step in each chain can schedule its handler.
    /// </summary>
    private bool isPointOnce = true;
    private bool isAfterPointOnce = true;

    public GameObject canvas_add_weapon;
    public GameObject canvas_congratulation;

    /// <summary>
    /// Its sprite is both the picture on the add-weapon panel and the key changeWeaponsWhenAdded
    /// uses to pick the weapon. Each handler that opens that panel sets it before any weapon switch
    /// can run.
    /// </summary>
    public Image setAddedWeaponImg;

    public Sprite mp5Sprite;
    public Sprite ak47Sprite;
    public Sprite sniperSprite;
    public Sprite shootgunSprite;

    /// <summary>
    /// Tap area for dismissing panels, in screen pixels like Input.mousePosition.
    /// </summary>
    public Rect weaponAdded;
    public Text weaponNametext;
    public Image weaponAddedImg;

    public Text congrateTxt;
    public Text tapToContinueTxt;

    public Image congtatesImage;
    public Text congratsTapToContinue;

    /// <summary>
    /// Gate for the tap handler in Update. It is raised 0.8 or 1.5 seconds after a panel opens, so
    /// no tap is taken before then, and lowered three seconds after a tap is taken.
    /// </summary>
    private bool waitToContinue;
    private bool showAd;

    void Start ()
    {
        // Built once from the screen size at start, covering the whole screen.
        weaponAdded = new Rect(0, 0, Screen.width, Screen.height);
        showAd = true;
    }
    /// <summary>
    /// Scheduled three seconds after each accepted tap. Until it runs, further taps still pass the
    /// gate.
    /// </summary>
    void waitForToContinueFalse()
    {
        waitToContinue = false;
    }
    /// <summary>
    /// Does three independent things each frame: tap handling for open panels, one waypoint turn
    /// chosen from the point flags, and then the inputY write and one after-step chosen from the
    /// afterP flags. The two turn chains are separate if statements, so a waypoint turn and an
    /// after turn can both act on the transform in the same frame.
    /// </summary>
    void Update ()
    {
        // GetMouseButton is true on every frame the button is held. A held press therefore repeats
        // this branch each frame while waitToContinue stays true, and queues the Invoke calls
        // again each time.
        if (weaponAdded.Contains(Input.mousePosition) && Input.GetMouseButton(0) && waitToContinue)
        {
            // Both panels are checked in turn, so one tap starts closing whichever of them is
            // open.
            if (canvas_congratulation.activeSelf)
            {
                // A zero value with zero damp time plays the panel out at once.
                // CongratulationFalse turns the canvas off 0.4 seconds later, giving the animation
                // that long to show.
                congtatesImage.GetComponent<Animator>().SetFloat("weapon", 0, 0, Time.deltaTime);
                congratsTapToContinue.GetComponent<Animator>().SetFloat("weapon", 0, 0, Time.deltaTime);
                Invoke("CongratulationFalse", 0.4f);
                // This is an exact comparison with the value written by timeScaleZero and
                // timeScaleZeroForCongrats. Time is restored only when one of them paused it, and
                // any other time scale is left alone.
                if(Time.timeScale == 1e-06F)
                {
                    Time.timeScale = 1f;
                }
            }
            if (canvas_add_weapon.activeSelf)
            {
                weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0, 0, Time.deltaTime);
                congrateTxt.GetComponent<Animator>().SetFloat("weapon", 0, 0, Time.deltaTime);
                tapToContinueTxt.GetComponent<Animator>().SetFloat("weapon", 0, 0, Time.deltaTime);
                Invoke("addWeaponFalse", 0.4f);
                if(Time.timeScale == 1e-06F)
                {
                    Time.timeScale = 1f;
                    // The weapon switch is tied to resuming from the pause. When timeScaleZero
                    // found no panel to wait for, it already switched the weapon itself.
                    changeWeaponsWhenAdded();
                }
                if (showAd)
                {
                    showAd = false;
                }
            }

            // Keeps taps accepted for three more seconds after this one.
            Invoke("waitForToContinueFalse", 3.0f);
        }
        // Waypoint phase. Each branch turns toward its target every frame, and once per step
        // disables mouse look and schedules its waitForMove handler one second later. The flag,
        // and with it the turn, stays on until that handler clears it.
        if (point1)
        {
            // Slerps from the current rotation toward facing the target by the deltaTime-scaled
            // fraction. The next line keeps only the yaw, so a target above or below the player
            // never tilts the view or rolls it.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position1.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            // One-shot guard: this branch runs every frame while point1 is set, but the follow-up
            // must be scheduled only once. waitForMove1 sets isPointOnce back to true.
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove1", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point2)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove2", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point3)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position3.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove3", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point4)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove4_1", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point5)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position5.position- transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove5", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point6)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position6.position- transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove6", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point7)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position7.position- transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove7", 1.0f);
                camCtrlStript.enabled = false;
            }
        }

        else if (point8)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_1.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove8_1", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point9)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position9_1.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove9_1", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point10)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position9_2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove10_1", 1.0f);
                camCtrlStript.enabled = false;
            }
        }

        else if (point11)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position11.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove11", 1.0f);
                camCtrlStript.enabled = false;
            }
        }
        else if (point12)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position12.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isPointOnce)
            {
                isPointOnce = false;
                Invoke("waitForMove12", 1.0f);
                camCtrlStript.enabled = false;
            }
        }

        // Runs before the after chain below, so a change an after-step makes to isMoveable reaches
        // inputY on the next frame. Any value another script writes to inputY is replaced here
        // every frame.
        if (!isMoveable)
        {
            player.inputY = 1;
        }
        else
        {
            player.inputY = 0;
        }

        //After Animation 

        if (afterP1)
        {
            // Unlike most after-steps, this one ends in the frame it is seen, with no turn and no
            // delay. It clears its own flag at once, so it runs only once.
            camCtrlStript.enabled = true;
            afterP1 = false;
            isMoveable = true;
            SmoothMouseLook.rotationX = 0f;
            SmoothMouseLook.rotationY = 0f;
            positionNo++;
            SmoothMouseLook.newValue = true;
            
            // The unlock point only rises: finishing an earlier mission again leaves a higher
            // saved value in place. PlayerPrefs keeps it between sessions.
            if (mission_activation_anim.unlockPoint < 2)
            {
                mission_activation_anim.unlockPoint = 2;
                PlayerPrefs.SetInt("unlockPoint", 2);
            }
            // Set every time, unlike the unlock point, so it always names the mission after the
            // one just finished.
            buttons_control_canvas.noOfMissionStart = 2;
            manageBullets.saveMission(2);
            // Half a second later timeScaleZero pauses if the add-weapon panel is still showing;
            // otherwise it switches the weapon at once.
            Invoke("timeScaleZero", 0.5f);
        }
        else if (afterP2)
        {
            camCtrlStript.enabled = true;
            afterP2 = false;
            isMoveable = true;
            SmoothMouseLook.rotationX = 0f;
            SmoothMouseLook.rotationY = 0f;
            positionNo++;
            SmoothMouseLook.newValue = true;
            if (mission_activation_anim.unlockPoint < 3)
            {
                mission_activation_anim.unlockPoint = 3;
                PlayerPrefs.SetInt("unlockPoint", 3);
            }
            buttons_control_canvas.noOfMissionStart = 3;
            manageBullets.saveMission(3);
            // This step shows the congratulation panel, so it uses the variant that only pauses
            // and never switches weapon.
            Invoke("timeScaleZeroForCongrats", 0.5f);
        }
        else if (afterP3)
        {
            // Turns toward bathCurtons. waitAfterP3 then ends the step without recording mission
            // progress.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(bathCurtons.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            // isAfterPointOnce is the one-shot guard for the after-steps, the same way isPointOnce
            // guards the waypoint steps. Every after handler sets it back to true.
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP3", 0.5f);
            }
        }
        else if (afterP4_1)
        {
            // Holding isMoveable false makes Update feed inputY 1 from the next frame on.
            // waitForMove4_2 then raises the FPSmoveScript flag for the next move and clears this
            // step.
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position4.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitForMove4_2", 0.5f);
            }

        }
        else if (afterP4_2)
        {
            // Ends step 4 in one frame, as afterP1 does, and unlocks mission 4. It queues
            // timeScaleZero at 0.5 seconds and changeWeaponsWhenAdded at 0.6 seconds. Invoke
            // delays count scaled time, so if the first call pauses, the second waits until a tap
            // restores the time scale.
            camCtrlStript.enabled = true;
            afterP4_2 = false;
            isMoveable = true;
           
            SmoothMouseLook.rotationX = 0f;
            SmoothMouseLook.rotationY = 0f;
            positionNo++;
            SmoothMouseLook.newValue = true;
            
            if (mission_activation_anim.unlockPoint < 4)
            {
                mission_activation_anim.unlockPoint = 4;
                PlayerPrefs.SetInt("unlockPoint", 4);
            }
            buttons_control_canvas.noOfMissionStart = 4;
            manageBullets.saveMission(4);
            Invoke("timeScaleZero", 0.5f);
            Invoke("changeWeaponsWhenAdded", 0.6f);
        }
        else if (afterP5)
        {
          
            // Turns toward RoomA1. waitForMove5Room ends the step and unlocks mission 5.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(RoomA1.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitForMove5Room", 0.5f);
            }
        }
        else if (afterP6)
        {
          
            // Turns toward RoomB1. waitForMove6Room ends the step with no mission progress.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(RoomB1.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitForMove6Room", 0.5f);
            }
        }
        else if (afterP7)
        {
           
            // Turns toward RoomC1. waitAfterP7 ends the step.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(RoomC1.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP7", 0.5f);
            }
        }

        else if (afterP8_1)
        {
            // Steps 8_1 to 8_8 form a chain. Each one turns toward the next position8 target with
            // isMoveable false, and its handler raises the matching FPSmoveScript flag and clears
            // this one. Nothing here raises the next afterP8 flag, so the chain moves on only when
            // another script does. This first link waits a full second; the rest wait half a
            // second.
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_1", 1f);
            }
        }
        else if (afterP8_2)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_3.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_2", 0.5f);
            }
        }
        else if (afterP8_3)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_4.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_3", 0.5f);
            }
        }
        else if (afterP8_4)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_5.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_4", 0.5f);
            }
        }
        else if (afterP8_5)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_6.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_5", 0.5f);
            }
        }
        else if (afterP8_6)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_7.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_6", 0.5f);
            }
        }
        else if (afterP8_7)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_8.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_7", 0.5f);
            }
        }
        else if (afterP8_8)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position8_9.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_8", 0.5f);
            }
        }
        else if (afterP8_9)
        {
          
            // Last link of the chain: it turns toward the pillar and leaves isMoveable as it is.
            // waitAfterP8_9 ends the step and unlocks mission 6.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(pillar.position- transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP8_9", 0.5f);
            }
        }

        else if (afterP9_1)
        {
            // Steps 9_1 and 9_2 follow the same chain pattern. 9_3 turns toward position9_1 and
            // ends with mission 7.
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position9_2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP9_1", 0.5f);
            }
        }
        else if (afterP9_2)
        {
            isMoveable = false;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position9_3.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP9_2", 0.5f);
            }
        }
        else if (afterP9_3)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position9_1.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP9_3", 0.5f);
            }
        }

        else if (afterP10_1)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position10.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            // Clearing isMoveable after the turn rather than before it has the same effect, since
            // inputY is written earlier in Update. This step's handler waits one second.
            isMoveable = false;
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP10_1", 1f);
            }
        }
        else if (afterP10_2)
        {
            // Turns toward RoomA2. waitAfterP10_2 ends the step and unlocks mission 8.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(RoomA2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP10_2", 0.5f);
            }
        }

        else if (afterP11)
        {
           
            // Turns toward RoomC2. waitAfterP11 ends the step with no mission progress.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(RoomC2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP11", 0.5f);
            }
        }
        else if (afterP12)
        {
            // Turns toward RoomB2. waitAfterP12 ends the step with no mission progress.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(RoomB2.position - transform.position), (Time.deltaTime * rotationSpeed));
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            if (isAfterPointOnce)
            {
                isAfterPointOnce = false;
                Invoke("waitAfterP12", 0.5f);
            }
        }
    }


    /// <summary>
    /// Called half a second after some steps end. It checks whether the add-weapon canvas is on and
    /// the first Animator found on it or its children has weapon above 0.1; the waitForMove
    /// handlers set 0.2 and a tap sets 0. If so, the time scale drops to 1e-06, where one real
    /// second advances game time by a microsecond. Otherwise the weapon is switched at once.
    /// </summary>
    void timeScaleZero()
    {
        if (canvas_add_weapon.activeSelf && canvas_add_weapon.GetComponentInChildren<Animator>().GetFloat("weapon")> 0.1f)
        {
            Time.timeScale = 1e-06F;
        }
        else
        {
            changeWeaponsWhenAdded();
        }
     
    }
    /// <summary>
    /// Same check on the congratulation canvas. When that panel is not showing, it does nothing,
    /// because no weapon comes with it.
    /// </summary>
    void timeScaleZeroForCongrats()
    {
        if (canvas_congratulation.activeSelf && canvas_congratulation.GetComponentInChildren<Animator>().GetFloat("weapon") > 0.1f)
        {
            Time.timeScale = 1e-06F;
        }
    }
    /// <summary>
    /// Maps the sprite last put on the panel to an index for PlayerWeapons.SelectWeapon: MP5 is 3,
    /// AK47 is 4, shotgun is 5 and sniper is 6. If the sprite matches none of the four, nothing is
    /// started. The coroutine is started on playerWeapon, so it belongs to that component.
    /// </summary>
    void changeWeaponsWhenAdded()
    {
        if (setAddedWeaponImg.sprite == mp5Sprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(3));
        }
        else if (setAddedWeaponImg.sprite == ak47Sprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(4));
        }
        else if (setAddedWeaponImg.sprite == sniperSprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(6));
        }
        else if (setAddedWeaponImg.sprite == shootgunSprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
        }
    }
    /// <summary>
    /// Ends step 3. It restores mouse look with SmoothMouseLook's angles zeroed and newValue
    /// raised, re-arms the after guard and counts the step, but records no mission progress.
    /// </summary>
    void waitAfterP3 ()
    {
        camCtrlStript.enabled = true;
                
                afterP3 = false;
                
                isAfterPointOnce = true;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
    }

    /// <summary>
    /// Ends step 7 the same way as waitAfterP3.
    /// </summary>
    void waitAfterP7()
    {
         camCtrlStript.enabled = true;
                isMoveable = true;
                afterP7 = false;
                isAfterPointOnce = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
    }
    /// <summary>
    /// Handlers like this one only pass control to FPSmoveScript and re-arm the guard. Mouse look
    /// stays off and isMoveable stays false.
    /// </summary>
    void waitAfterP8_1()
    {
        FPSmoveScript.position8_2 = true;
                afterP8_1 = false;
                isAfterPointOnce = true;
    }
    void waitAfterP8_2()
    {
        FPSmoveScript.position8_3 = true;
                afterP8_2 = false;
                isAfterPointOnce = true;
    }
    void waitAfterP8_3()
    {
        FPSmoveScript.position8_4 = true;
                afterP8_3 = false;
                isAfterPointOnce = true;
    }
    void waitAfterP8_4()
    {
         FPSmoveScript.position8_5 = true;
                afterP8_4 = false;
                isAfterPointOnce = true;
    }
    void waitAfterP8_5()
    {
        FPSmoveScript.position8_6 = true;
                afterP8_5 = false;
                isAfterPointOnce = true;
    }
    void waitAfterP8_6()
    {
        FPSmoveScript.position8_7 = true;
                afterP8_6 = false;
                isAfterPointOnce = true;
    }

    void waitAfterP8_7 ()
    {
        FPSmoveScript.position8_8 = true;
                afterP8_7 = false;
                isAfterPointOnce = true;
    }

    void waitAfterP8_8()
    {
        FPSmoveScript.position8_9 = true;
                afterP8_8 = false;
                isAfterPointOnce = true;
    }
    /// <summary>
    /// Ends the position8 chain and unlocks mission 6. timeScaleZero then checks the add-weapon
    /// panel that waitForMove8_1 opened for the sniper.
    /// </summary>
    void waitAfterP8_9()
    {
        camCtrlStript.enabled = true;
                isAfterPointOnce = true;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
                afterP8_9 = false;
                if (mission_activation_anim.unlockPoint < 6)
                {
                    mission_activation_anim.unlockPoint = 6;
                    PlayerPrefs.SetInt("unlockPoint", 6);
                }
                buttons_control_canvas.noOfMissionStart = 6;
                manageBullets.saveMission(6);
                Invoke("timeScaleZero", 0.5f);
    }
    /// <summary>
    /// Hands on to position9_2. Mouse look stays off.
    /// </summary>
    void waitAfterP9_1()
    {
       
        FPSmoveScript.position9_2 = true;
                afterP9_1 = false;
                isAfterPointOnce = true;
     
    }
    void waitAfterP9_2()
    {
        FPSmoveScript.position9_3 = true;
                afterP9_2 = false;
                isAfterPointOnce = true;
    }
    /// <summary>
    /// Ends the position9 chain, unlocks mission 7 and pauses for the congratulation panel that
    /// waitForMove9_1 opened.
    /// </summary>
    void waitAfterP9_3()
    {
         camCtrlStript.enabled = true;
                isAfterPointOnce = true;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
                afterP9_3 = false;
                if (mission_activation_anim.unlockPoint < 7)
                {
                    mission_activation_anim.unlockPoint = 7;
                    PlayerPrefs.SetInt("unlockPoint", 7);
                }
                buttons_control_canvas.noOfMissionStart = 7;
                manageBullets.saveMission(7);
                Invoke("timeScaleZeroForCongrats", 0.5f);
    }

    /// <summary>
    /// Hands on to FPSmoveScript.position10_2 and clears the first part of step 10.
    /// </summary>
    void waitAfterP10_1()
    {
        FPSmoveScript.position10_2 = true;
                afterP10_1 = false;
                isAfterPointOnce = true;
    }

    /// <summary>
    /// Ends step 10 and unlocks mission 8. timeScaleZero then checks the shotgun panel that
    /// waitForMove10_1 opened.
    /// </summary>
    void waitAfterP10_2()
    {
        camCtrlStript.enabled = true;
                afterP10_2 = false;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
                isAfterPointOnce = true;
                if (mission_activation_anim.unlockPoint < 8)
                {
                    mission_activation_anim.unlockPoint = 8;
                    PlayerPrefs.SetInt("unlockPoint", 8);
                }
                buttons_control_canvas.noOfMissionStart = 8;
                manageBullets.saveMission(8);
                Invoke("timeScaleZero", 0.5f);
    }

    /// <summary>
    /// Ends step 11 with mouse look restored and the step counted, but no mission progress.
    /// </summary>
    void waitAfterP11()
    {
        camCtrlStript.enabled = true;
                afterP11 = false;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
                isAfterPointOnce = true;
    }
    /// <summary>
    /// Ends step 12 the same way as waitAfterP11.
    /// </summary>
    void waitAfterP12()
    {
        camCtrlStript.enabled = true;
                afterP12 = false;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
                isAfterPointOnce = true;
    }

    /// <summary>
    /// Runs one second after point1 starts. It opens the MP5 panel, lets taps through after 0.8
    /// seconds, and hands the move to FPSmoveScript.position1. Clearing point1 and re-arming
    /// isPointOnce ends the waypoint phase.
    /// </summary>
    void waitForMove1()
    {
        canvas_add_weapon.SetActive(true);
        Invoke("waitToContinueTrue", 0.8f);

        // A damp time of 0 sets the value at once, past the 0.1 that timeScaleZero checks.
        weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        congrateTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        tapToContinueTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);

        weaponNametext.text = "MP5";

        // Set here so that changeWeaponsWhenAdded, reached later through the pause or
        // timeScaleZero, equips index 3.
        setAddedWeaponImg.sprite = mp5Sprite;
        FPSmoveScript.position1 = true;
        point1 = false;
        isPointOnce = true;
    }
    /// <summary>
    /// Opens the congratulation panel instead of a weapon panel. The sprite is not changed, so a
    /// weapon switch from here on would still pick the last weapon shown.
    /// </summary>
    void waitForMove2()
    {

        canvas_congratulation.SetActive(true);
        Invoke("waitToContinueTrue", 1.5f);

        congtatesImage.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        congratsTapToContinue.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);

        FPSmoveScript.position2 = true;
        point2 = false;
        isPointOnce = true;

    }
    /// <summary>
    /// Like waitForMove6, 7, 11 and 12, this only hands the move on and re-arms the guard; no panel
    /// is shown.
    /// </summary>
    void waitForMove3()
    {
        FPSmoveScript.position3 = true;
        point3 = false;
        isPointOnce = true;
    }
    /// <summary>
    /// Opens the AK47 panel. The sprite is set so a later switch equips index 4.
    /// </summary>
    void waitForMove4_1()
    {
        
        canvas_add_weapon.SetActive(true);
        Invoke("waitToContinueTrue", 1.5f);

        setAddedWeaponImg.sprite = ak47Sprite;
        weaponNametext.text = "AK47";
        weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        congrateTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        tapToContinueTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);

        FPSmoveScript.position4_1 = true;
        point4 = false;
        isPointOnce = true;
    }

    /// <summary>
    /// Also sets isPointOnce, which waitForMove4_1 already set, so both guards are true when it
    /// returns.
    /// </summary>
    void waitForMove4_2()
    {
      
        FPSmoveScript.position4_2 = true;
                afterP4_1 = false;
                isAfterPointOnce = true;
                isPointOnce = true;
    }

    /// <summary>
    /// Ends step 5, unlocks mission 5 and pauses for the congratulation panel waitForMove5 opened.
    /// </summary>
    void waitForMove5Room()
    {
        camCtrlStript.enabled = true;
                afterP5 = false;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
                isAfterPointOnce = true;

                if (mission_activation_anim.unlockPoint < 5)
                {
                    mission_activation_anim.unlockPoint = 5;
                    PlayerPrefs.SetInt("unlockPoint", 5);
                }
                buttons_control_canvas.noOfMissionStart = 5;
                manageBullets.saveMission(5);
                Invoke("timeScaleZeroForCongrats", 0.5f);
    }
    /// <summary>
    /// Ends step 6 with no mission progress.
    /// </summary>
    void waitForMove6Room()
    {
        camCtrlStript.enabled = true;
                afterP6 = false;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
                isAfterPointOnce = true;
    }
    /// <summary>
    /// Ends a step in the same way as waitAfterP7, but leaves isAfterPointOnce as it is.
    /// </summary>
    void waitForMove7Room()
    {
        camCtrlStript.enabled = true;
                afterP7 = false;
                isMoveable = true;
                SmoothMouseLook.rotationX = 0f;
                SmoothMouseLook.rotationY = 0f;
                positionNo++;
                SmoothMouseLook.newValue = true;
    }
    /// <summary>
    /// Opens the congratulation panel and hands on to FPSmoveScript.position5.
    /// </summary>
    void waitForMove5()
    {
        canvas_congratulation.SetActive(true);
        Invoke("waitToContinueTrue", 1.5f);

        congtatesImage.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        congratsTapToContinue.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);

        FPSmoveScript.position5 = true;
        point5 = false;
        isPointOnce = true;
    }
    void waitForMove6()
    {
        FPSmoveScript.position6 = true;
        point6 = false;
        isPointOnce = true;
    }
    void waitForMove7()
    {
        FPSmoveScript.position7 = true;
        point7 = false;
        isPointOnce = true; 
    }

    /// <summary>
    /// Opens the sniper panel. The sprite makes a later switch equip index 6.
    /// </summary>
    void waitForMove8_1()
    {
        canvas_add_weapon.SetActive(true);
        Invoke("waitToContinueTrue", 1.5f);

        setAddedWeaponImg.sprite = sniperSprite;
        weaponNametext.text = "SNIPER";
        weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        congrateTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        tapToContinueTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        FPSmoveScript.position8_1 = true;
        point8 = false;
        isPointOnce = true;
    }

    /// <summary>
    /// Opens the congratulation panel and hands on to FPSmoveScript.position9_1.
    /// </summary>
    void waitForMove9_1()
    {
        canvas_congratulation.SetActive(true);
        Invoke("waitToContinueTrue", 1.5f);

        congtatesImage.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        congratsTapToContinue.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);

        FPSmoveScript.position9_1 = true;
        point9 = false;
        isPointOnce = true;
    }
    /// <summary>
    /// Opens the shotgun panel. The sprite makes a later switch equip index 5.
    /// </summary>
    void waitForMove10_1()
    {
        canvas_add_weapon.SetActive(true);
        Invoke("waitToContinueTrue", 1.5f);

        setAddedWeaponImg.sprite = shootgunSprite;
        weaponNametext.text = "SHOOTGUN";
        weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        congrateTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);
        tapToContinueTxt.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0, Time.deltaTime);

        FPSmoveScript.position10_1 = true;
        point10 = false;
        isPointOnce = true;
    }
    void waitForMove11()
    {
        FPSmoveScript.position11 = true;
        point11 = false;
        isPointOnce = true;
    }
    void waitForMove12()
    {
        FPSmoveScript.position12 = true;
        point12 = false;
        isPointOnce = true;
    }
    /// <summary>
    /// Invoked 0.4 seconds after a tap. Once the canvas is off, timeScaleZero's activeSelf check
    /// fails for it.
    /// </summary>
    void addWeaponFalse()
    {
        canvas_add_weapon.SetActive(false);
    }
    /// <summary>
    /// Invoked 0.4 seconds after a tap. Once the canvas is off, timeScaleZeroForCongrats leaves
    /// time alone.
    /// </summary>
    void CongratulationFalse()
    {
        canvas_congratulation.SetActive(false);
    }
    /// <summary>
    /// Opens the tap gate that Update checks before closing a panel.
    /// </summary>
    void waitToContinueTrue()
    {
        waitToContinue = true;
    }
}
