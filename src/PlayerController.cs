/*
 * Runs the player character in a fighting scene: Update reads keyboard input, enforces the health
 * limit, charges the super punch and, depending on the loaded scene's name, turns on enemies and
 * the key as CountForDestrruction rises. The public methods (PunchFunction, KickFunction,
 * SuperPowerFunction, LiftUpFunction, ThrowFunction, SaveMe) give UI buttons the same actions.
 * Much of the state goes through PlayerPrefs keys such as CanAttack, CanLift, PunchValue,
 * LiftedTheObject and HaveTheExplosion, so other components can read or set it. Timed steps are
 * chained with Invoke and CancelInvoke by method name, so renaming a private method breaks its
 * chain without any compile error. OnTriggerEnter handles tagged or named colliders: enemy hands
 * and legs, props, cars, pickups, the key and the destination.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    #region Declarations
    /// <summary>
    /// Filled in Awake from this GameObject. AssignAnimator later replaces its controller, so every
    /// state name used below must exist in each controller it can load.
    /// </summary>
    public Animator m_Animator;
    /// <summary>
    /// Number appended to "Punch" to make the state to cross-fade to. It is reset to 0 after
    /// reaching 5, so it is always 0 to 4 between presses, and the names used run from Punch0 to
    /// Punch5.
    /// </summary>
    public int PunchingValue;
    /// <summary>
    /// Same scheme as PunchingValue for "Kick" states: it is reset after reaching 3, so it is 0 to
    /// 2 between presses.
    /// </summary>
    public int KickValue;
    /// <summary>
    /// Shared input gate for the button punch, the kick and the super power. Each of them clears it
    /// and MakeCanClickKickTrue sets it again, so one action blocks the others until that timer
    /// fires.
    /// </summary>
    public bool CanClickKick;
    public GameObject EnemyObj;
    public Animator EnemyAnimator;
    /// <summary>
    /// Clamped to 100 in Update. Enemy hits, prop hits and pickups change it in OnTriggerEnter, and
    /// a value of 0 or below starts the death sequence in Update.
    /// </summary>
    public float HealthOfThePlayer;
    /// <summary>
    /// Cooldown for the hit-reaction animation: it is cleared when a reaction plays and set again
    /// by MakeTempBoolTrue 0.8 s later.
    /// </summary>
    public bool TempBoolForHit;
    /// <summary>
    /// Its CheckingWhichObjToLift component supplies the object that a lift picks up.
    /// </summary>
    public GameObject LiftObjRef;
    /// <summary>
    /// Parent transform that a lifted object is attached to while it is carried.
    /// </summary>
    public GameObject LiftObjPos;
    /// <summary>
    /// Holds the carried object from the lift until MakeColliderTrue clears it after the throw. The
    /// throw input is accepted only while it is non-null.
    /// </summary>
    public GameObject TempForStoringLiftedObj;
    public GameObject CameraObj;
    public GameObject RightLeg;
    public GameObject LeftLeg;
    public float StaminaOfThePlayer;
    /// <summary>
    /// True while no MakeSuperPunch repeat is scheduled. It keeps Update from starting a new
    /// InvokeRepeating on every frame while PunchValue is 0 or below.
    /// </summary>
    public bool TempForMakingSuperPunch;
    public bool TempForMakingStamina;
    public GameObject LiftObjImg;
    public GameObject ThrowObjImg;
    public Material transMatForLEvel6;
    public Material transMat1ForLEvel6;
    public Material lampOrg;
    /// <summary>
    /// While false, each MakeSuperPunch tick adds TimeToIncreasePower to PunchValue. While true,
    /// the charge stops growing but the repeat keeps running.
    /// </summary>
    public bool CanIncreasePower;
    public int TimeToIncreasePower;
    /// <summary>
    /// Turns on the scoring in OnTriggerEnter and ThrowFunction, which adds to CountForDestrruction
    /// and lowers VehicleDamageCount.DamageCount.
    /// </summary>
    public bool IsDestructionLevel;
    /// <summary>
    /// One-second cooldown between hit scores. It is cleared when a hit scores and set again by
    /// MakeDestructionTrue.
    /// </summary>
    public bool TempBoolForDestruction;
    /// <summary>
    /// Score that drives the per-scene thresholds in Update. Hits add 10, and super-power hits and
    /// scored throws add 100.
    /// </summary>
    public int CountForDestrruction;
    /// <summary>
    /// Enemies turned on by score. The array must hold at least as many entries as the highest
    /// index the current scene uses, for example seven for Level8, or Update throws on every frame
    /// once that threshold is passed.
    /// </summary>
    public GameObject[] EnemyObjects;
    public GameObject KeyObject;
    /// <summary>
    /// When set, LiftUpFunction also moves the lifted object's local x and schedules MakeYPosSet.
    /// </summary>
    public bool Throwlevel;
    public GameObject SuperPowerEffect;
    public GameObject FinalPosObj;
    public GameObject HudObj1;
    public GameObject HudObj2;
    public GameObject HealthObj;
    public GameObject Keyobj;
    public GameObject SuperPowerObj;
    public GameObject Level5TaskObj;
    public GameObject Level5Cam;
    public float TimeToMakeTimeScale;
    public GameObject PlusAmount;
    public GameObject PlusAmount1;
    /// <summary>
    /// Shows CountForDestrruction times 100 with a "$" prefix. MakePlusAmountFalse refreshes it.
    /// </summary>
    public Text DestroyedAmount;
    public Text TempText;
    public GameObject TaskObj1;
    public GameObject TaskObj2;
    public GameObject HomeObj;
    public GameObject NewTaskObj;
    public GameObject Level3CarExplosion;
    public bool Level3TempBool;
    public GameObject HudObj;
    public GameObject MapHud;
    /// <summary>
    /// Each of these four flags allows one increase of one scene's death counter. Only Start sets
    /// them to true, so a revive through SaveMe does not let the same counter rise again in that
    /// scene load.
    /// </summary>
    public bool TempBoolForLevelFail;
    public bool TempBoolForLevelFail2;
    public bool TempBoolForLevelFail3;
    public bool TempBoolForLevelFail4;
    public bool TempBoolForSound;
    /// <summary>
    /// MakeYPosSet makes its adjustment only when this is set.
    /// </summary>
    public bool IsIntroLevel;
    /// <summary>
    /// Assigned in Start rather than Awake, so it is null until the first Start runs, and it refers
    /// to the instance that started last.
    /// </summary>
    public static PlayerController Instance;
    public GameObject SaveMeObj;
    /// <summary>
    /// Latch that lets the death sequence in Update run once. SaveMe sets it again two seconds
    /// after a revive.
    /// </summary>
    public bool LevelFailHealthBool;
    public GameObject ExclamObj;

    #endregion

    #region Lifecyle
    /// <summary>
    /// Fetching the Animator here means m_Animator is set before Start calls AssignAnimator.
    /// </summary>
    void Awake()
    {
        m_Animator = GetComponent<Animator>();
    }

    // Use this for initialization
    void Start()
    {
        // Start resets the per-scene flags and PlayerPrefs keys so that values left from an
        // earlier scene or session do not carry over.
        LevelFailHealthBool = true;
        Instance = this;
        TempBoolForSound = true;
        TempBoolForLevelFail = true;
        TempBoolForLevelFail2 = true;
        TempBoolForLevelFail3 = true;
        TempBoolForLevelFail3 = true;
        TempBoolForLevelFail4 = true;
        Level3TempBool = true;
        TempBoolForDestruction = true;
        PunchingValue = 0;
        KickValue = 0;
        CanClickKick = true;
        TempBoolForHit = true;
        // CanAttack must be 0 for any attack input to be accepted below.
        PlayerPrefs.SetInt("CanAttack", 0);
        PlayerPrefs.SetInt("PlayerAttacking", 0);
        PlayerPrefs.SetInt("LiftedTheObject", 0);
        PlayerPrefs.SetInt("PunchValue", 0);
        PlayerPrefs.SetInt("HaveTheExplosion", 0);
        PlayerPrefs.SetInt("StrengthOfPlayer", 100);
		PlayerPrefs.SetInt("CanShowkey",0);
        TempForMakingSuperPunch = true;
        TempForMakingStamina = true;
        // The popup flags are set back to 0 so the key and super-power popups can appear again in
        // this scene.
        PlayerPrefs.SetInt("TempForKeyPopup", 0);
        PlayerPrefs.SetInt("TempForSuperPowerPopup",0);
        PlayerPrefs.SetInt("NoOfHealthBoxexCollected",0);
        // Needs m_Animator from Awake. It replaces the controller before the first Update plays
        // any state by name.
        AssignAnimator();

    }
    #endregion

    #region Gameplay
    /// <summary>
    /// Called once per second by the InvokeRepeating started in Update. For example, with
    /// TimeToIncreasePower at 10, ticks at 0 s through 9 s bring PunchValue from 0 to 100, and
    /// Update then cancels the repeat.
    /// </summary>
    void MakeSuperPunch()
    {
        if (!CanIncreasePower)
        {
            PlayerPrefs.SetInt("PunchValue", PlayerPrefs.GetInt("PunchValue") + TimeToIncreasePower);
        }
    }   
    void MakeStamina()
    {
    }

    /// <summary>
    /// Invoked 3.5 s after the Level3 goal is reached. The explosion is detached from its parent
    /// before that parent is deactivated, because a deactivated parent would also hide the child.
    /// </summary>
    void CallExplosion()
    {
        if (Level3CarExplosion)
        {
            Level3CarExplosion.gameObject.SetActive(true);
        }
        Transform AnimObj = Level3CarExplosion.gameObject.transform.parent;
        Level3CarExplosion.transform.parent = null; 
        AnimObj.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        #region Level3
        // Each scene block below compares the loaded scene's name on every frame, and only the
        // block for the current scene runs.
        if (Application.loadedLevelName == "Level3")
        {
            GameObject GMObj = GameObject.Find("GameManager");

            // Level3TempBool makes this run once. At 100 points it swaps the lock and unlock
            // objects, counts one more completed task and starts the explosion timer.
            if (CountForDestrruction >= 100 && Level3TempBool == true)
            {
                GMObj.gameObject.GetComponent<GameManagerScript>().LockObj2.gameObject.SetActive(false);
                GMObj.gameObject.GetComponent<GameManagerScript>().UnLockObj2.gameObject.SetActive(true);

                GMObj.gameObject.GetComponent<GameManagerScript>().NoOfTasksCompleted = 
                    GMObj.gameObject.GetComponent<GameManagerScript>().NoOfTasksCompleted+1;

                Debug.Log("Show The Map");
                Invoke("CallExplosion", 3.5f);
                Level3TempBool = false;
            }
        }
        #endregion
        #region Level4
        if (Application.loadedLevelName == "Level4")
        {
            GameObject GMObj = GameObject.Find("GameManager");

            // The thresholds add up: a score of 410 turns on indices 0 to 3. Calls for lower
            // thresholds repeat on every frame, which has no further effect because
            // SetActive(true) on an active object changes nothing.
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[0].gameObject.SetActive(true);
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 400)
            {
                EnemyObjects[2].gameObject.SetActive(true);
                EnemyObjects[3].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 500)
            {
                // After the referenced key object is destroyed, Unity's null test fails, so the
                // lock and unlock objects stop being toggled.
                if (KeyObject)
                {
                    GMObj.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
                    GMObj.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
                    KeyObject.gameObject.SetActive(true);
                }
            }
        }

        #endregion
        #region Level6
        if (Application.loadedLevelName == "Level6")
        {
            GameObject GMObj = GameObject.Find("GameManager");

            // Level6 turns on one enemy at 100 and one at 200, two at 400, and the key at 500.
            if (CountForDestrruction >= 100)
            {
                EnemyObjects[0].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 400)
            {
                EnemyObjects[2].gameObject.SetActive(true);
                EnemyObjects[3].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 500)
            {
                if (KeyObject)
                {
                    GMObj.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
                    GMObj.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
                    KeyObject.gameObject.SetActive(true);
                }
            }
        }
        #endregion

        #region Level8
        if (Application.loadedLevelName == "Level8")
        {
            GameObject GMObj = GameObject.Find("GameManager");

            // Level8 uses seven enemies, at 200, 400, 500 and 700, and shows the key at 800.
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[0].gameObject.SetActive(true);
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 400)
            {
                EnemyObjects[2].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 500)
            {
                EnemyObjects[3].gameObject.SetActive(true);
                EnemyObjects[4].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 700)
            {
                EnemyObjects[5].gameObject.SetActive(true);
                EnemyObjects[6].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 800)
            {
                if (KeyObject)
                {
                    GMObj.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
                    GMObj.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
                    KeyObject.gameObject.SetActive(true);
                }
            }
        }
        #endregion

        #region Level10
        if(Application.loadedLevelName == "Level10")
        {
            GameObject GMObj = GameObject.Find("GameManager");

            // Level10 turns on one enemy at 200 and one at 400, and the key at 500.
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[0].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 400)
            {
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 500)
            {
                if (KeyObject)
                {
                    GMObj.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
                    GMObj.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
                    KeyObject.gameObject.SetActive(true);
                }
            }
           
        }
        #endregion

        #region Level12
        if (Application.loadedLevelName == "Level12")
        {
            GameObject GMObj = GameObject.Find("GameManager");

            // Level12 turns on one enemy each at 200, 400, 500 and 700, and the key at 800.
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[0].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 400)
            {
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if(CountForDestrruction>=500)
            {
                EnemyObjects[2].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 700)
            {
                EnemyObjects[3].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 800)
            {
                if (KeyObject)
                {
                    GMObj.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
                    GMObj.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
                    KeyObject.gameObject.SetActive(true);
                }
            }
        }
        #endregion

        #region Level14
        if (Application.loadedLevelName == "Level14")
        {
            GameObject GMObj = GameObject.Find("GameManager");

            // Level14 turns on enemies at 200, 500 and 800, and the key only at 1000.
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[0].gameObject.SetActive(true);
            }
            if (CountForDestrruction >=500)
            {
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 800)
            {
                EnemyObjects[2].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 1000)
            {
                if (KeyObject)
                {
                    GMObj.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
                    GMObj.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
                    KeyObject.gameObject.SetActive(true);
                }
            }
        }
        #endregion

        #region Level16
        // Level16 and Level18 follow the same schedule as Level12, but they only show the key and
        // do not touch the GameManager lock objects.
        if (Application.loadedLevelName == "Level16")
        {
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[0].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 400)
            {
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 500)
            {
                EnemyObjects[2].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 700)
            {
                EnemyObjects[3].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 800)
            {
                if (KeyObject)
                {
                    KeyObject.gameObject.SetActive(true);
                }
            }
        }
        #endregion

        #region Level18
        if (Application.loadedLevelName == "Level18")
        {
            if (CountForDestrruction >= 200)
            {
                EnemyObjects[0].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 400)
            {
                EnemyObjects[1].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 500)
            {
                EnemyObjects[2].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 700)
            {
                EnemyObjects[3].gameObject.SetActive(true);
            }
            if (CountForDestrruction >= 800)
            {
                if (KeyObject)
                {
                    KeyObject.gameObject.SetActive(true);
                }
            }
        }
        #endregion

        // Death sequence. LevelFailHealthBool keeps it from running more than once until SaveMe
        // sets the latch again.
        if (HealthOfThePlayer <= 0 && LevelFailHealthBool)
        {
            if (HudObj)
            {
                // Clears the joystick's input vector and resets its knob so the character does not
                // keep moving after the HUD is hidden.
                NewTouch.InputVector = Vector3.zero;
                NewTouch.joystickImage.rectTransform.anchoredPosition = Vector3.zero;
                HudObj.gameObject.SetActive(false);
                MapHud.gameObject.SetActive(false);

            }
           
                NewTouch.InputVector = Vector3.zero;
                NewTouch.joystickImage.rectTransform.anchoredPosition = Vector3.zero;
          
            // DeadValue 1 plays the death animation, and SaveMe later sets it to 2.
            m_Animator.SetInteger("DeadValue", 1);
            {
                // The scene check sits inside the flag test, so the flag is cleared even in other
                // scenes. Each counter can therefore rise at most once per scene load.
                if (TempBoolForLevelFail == true)
                {
                    if(Application.loadedLevelName =="AssistantLevel2")
                    {
                        Debug.Log("22222");
                        PlayerPrefs.SetInt("NoOfTimeAssistant2LevelPlayed", PlayerPrefs.GetInt("NoOfTimeAssistant2LevelPlayed") + 1);
                    }
                    TempBoolForLevelFail = false;
                }
                
                if (TempBoolForLevelFail2 == true)
                {
                    if (Application.loadedLevelName == "AssistantLevel3")
                    {
                        Debug.Log("33333");
                        PlayerPrefs.SetInt("NoOfTimeAssistant3LevelPlayed", PlayerPrefs.GetInt("NoOfTimeAssistant3LevelPlayed") + 1);
                    }
                    
                    
                    TempBoolForLevelFail2 = false;
                }

                if (TempBoolForLevelFail3 == true)
                {
                    if (Application.loadedLevelName == "AssistantLevel4")
                    {
                        Debug.Log("4444");
                        PlayerPrefs.SetInt("NoOfTimeAssistant4LevelPlayed", PlayerPrefs.GetInt("NoOfTimeAssistant4LevelPlayed") + 1);
                    }
                    TempBoolForLevelFail3 = false;
                }
                if (TempBoolForLevelFail4 == true)
                {
                    if (Application.loadedLevelName == "BossLevel")
                    {
                        Debug.Log("5555");
                        PlayerPrefs.SetInt("NoOfTimeBossLevelPlayed", PlayerPrefs.GetInt("NoOfTimeBossLevelPlayed") + 1);
                    }
                    TempBoolForLevelFail4 = false;
                }
                // The failure screen is shown 3.1 s after death, which gives the death animation
                // time to play.
                Invoke("CallLevelFail", 3.1f);
            }
            LevelFailHealthBool = false;
        }

        // Runs after all health changes, so a pickup that brings health from 90 to 120 is cut back
        // to 100 on the next frame.
        if (HealthOfThePlayer >= 100)
        {
            HealthOfThePlayer = 100;
        }

        // Starts charging the super punch at once and then once per second, whenever PunchValue
        // has dropped to 0 or below. SuperPowerFunction sets it to 0.
        if (PlayerPrefs.GetInt("PunchValue") <= 0 && TempForMakingSuperPunch == true)
        {
            InvokeRepeating("MakeSuperPunch", 0f, 1f);
            TempForMakingSuperPunch = false;
        }
        // Stops charging at 100 and sets the flag again so the next drop to 0 can restart it. In
        // IntroLevel the repeat is not cancelled, so charging continues past 100.
        if (PlayerPrefs.GetInt("PunchValue") >= 100 && TempForMakingSuperPunch == false)
        {
            if (Application.loadedLevelName != "IntroLevel")
            {
                CancelInvoke("MakeSuperPunch");
                TempForMakingSuperPunch = true;
                if (SuperPowerObj)
                {
					if(PlayerPrefs.GetInt("TempForSuperPowerPopup")==0)
					{
                    	// Pauses the game for the popup. Invoke timers in this class use scaled
                    	// time, so none of them fire while Time.timeScale is 0.
                    	PlayerPrefs.SetInt("CanShowPause", 0);
						SuperPowerObj.gameObject.SetActive (true);
						Time.timeScale = 0f;
					}
                }
            }
        }
        // Publishes whether the player is attacking: 0 only while layer 0 is in the "Grounded"
        // state, 1 in any other state, including hit reactions.
        if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Grounded"))
        {
            PlayerPrefs.SetInt("PlayerAttacking", 0);
        }
        else
        {
            PlayerPrefs.SetInt("PlayerAttacking", 1);
        }

        // Read once per frame, so the keyboard punch and kick below both use the state from the
        // start of this frame.
        AnimatorStateInfo animState = m_Animator.GetCurrentAnimatorStateInfo(0);

        if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Grounded"))
        {
        }

        // Keyboard punch. The combo moves on only if the current state is more than halfway
        // through; a press before that replays the same index. For example, with PunchingValue at
        // 2 and normalizedTime at 0.7 it becomes 3 and Punch3 plays. This path ignores
        // CanClickKick.
        if (Input.GetKeyDown(KeyCode.Z) && PlayerPrefs.GetInt("CanAttack") == 0)
        {
            if (animState.normalizedTime > 0.5f)
            {
                PunchingValue = PunchingValue + 1;
            }

            m_Animator.CrossFade("Punch" + PunchingValue, 0.25f);

            if (PunchingValue >= 5)
            {
                PunchingValue = 0;
            }
        }
        // Keyboard kick with the same rule, wrapping after Kick3. Unlike KickFunction, it does not
        // enable the leg colliders.
        if (Input.GetKeyDown(KeyCode.X) && PlayerPrefs.GetInt("CanAttack") == 0)
        {
            if (animState.normalizedTime > 0.5f)
            {
                KickValue = KickValue + 1;
            }

            m_Animator.CrossFade("Kick" + KickValue, 0.25f);

            if (KickValue >= 3)
            {
                KickValue = 0;
            }
        }
        // Keyboard lift. Making the object kinematic and turning off its colliders and MoveChar
        // stops physics and its own movement from acting on it while it is parented to LiftObjPos.
        if (Input.GetKeyDown(KeyCode.C) && PlayerPrefs.GetInt("CanLift") == 1)
        {
            if (PlayerPrefs.GetInt("CanLift") == 1)
            {
                PlayerPrefs.SetInt("LiftedTheObject", 1);
                m_Animator.SetInteger("LiftValue", 1);
                TempForStoringLiftedObj = LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj;
                TempForStoringLiftedObj.gameObject.GetComponent<Rigidbody>().isKinematic = true;

                if (TempForStoringLiftedObj.gameObject.GetComponent<MeshCollider>())
                {
                    TempForStoringLiftedObj.gameObject.GetComponent<MeshCollider>().enabled = false;
                }
                if (TempForStoringLiftedObj.gameObject.GetComponent<BoxCollider>())
                {
                    TempForStoringLiftedObj.gameObject.GetComponent<BoxCollider>().enabled = false;
                }
                if (TempForStoringLiftedObj.gameObject.GetComponent<MoveChar>())
                {
                    TempForStoringLiftedObj.gameObject.GetComponent<MoveChar>().enabled = false;
                }

                LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.parent = LiftObjPos.transform;

            }
            // After 1.4 s, Test sets the carry pose.
            Invoke("Test", 1.4f);
        }
        // Keyboard throw. The actual release happens 1.1 s later in MakeLiftedObjThrow, and a
        // CarObj also raises the HaveTheExplosion flag.
        if (Input.GetKeyDown(KeyCode.V) && TempForStoringLiftedObj)
        {
            m_Animator.SetInteger("LiftValue", 2);
            m_Animator.SetLayerWeight(1, 0);
            m_Animator.SetInteger("TestForLift", 2);
            Invoke("MakeLiftedObjThrow", 1.1f);

            if (TempForStoringLiftedObj.gameObject.tag == "CarObj")
            {
                Debug.Log("CanHaveTheExplosionEffect");
                PlayerPrefs.SetInt("HaveTheExplosion", 1);
            }
        }
    }

    /// <summary>
    /// Runs 1.4 s after a lift. It sets TestForLift to 1 and gives animator layer 1 full weight,
    /// and the throw sets that weight back to 0.
    /// </summary>
    void Test()
    {
        m_Animator.SetInteger("TestForLift", 1);
        m_Animator.SetLayerWeight(1, 1);
    }

    /// <summary>
    /// Revives with 50 health and restores both HUD objects. The death latch is set again only
    /// after 2 s, so within that window health at 0 or below does not restart the death sequence.
    /// </summary>
    public void SaveMe()
    {
        if (SaveMeObj)
        {
            SaveMeObj.gameObject.SetActive(false);
        }
        HealthOfThePlayer = 50;
        HudObj.gameObject.SetActive(true);
        MapHud.gameObject.SetActive(true);
        m_Animator.SetInteger("DeadValue", 2);

        Invoke("MakeLevelFAilBoolTrue", 2f);
    }
    void MakeLevelFAilBoolTrue()
    {
        LevelFailHealthBool = true;
    }

    /// <summary>
    /// Invoked 3.1 s after death. If SaveMeObj is assigned, it shows that object and, when
    /// GirlGameConfigs.mee exists, calls its showRotationAds with the UnLockedLevels count. If
    /// SaveMeObj is not assigned, this method does nothing.
    /// </summary>
    void CallLevelFail()
    {
        if (SaveMeObj)
        {
            Debug.Log("SaveMee");

            SaveMeObj.gameObject.SetActive(true);

            if (GirlGameConfigs.mee)
            {
                GirlGameConfigs.mee.showRotationAds(PlayerPrefs.GetInt("UnLockedLevels"), AdsPageType.prelf, false);
            }
        }
    }


    /// <summary>
    /// Clears the lift flags, drops layer 1's weight, then restores physics and unparents the
    /// object before applying the impulse. The impulse is forward times mass times 20, so every
    /// object gets the same speed change of 20 units per second: a mass of 1000 receives an impulse
    /// of 20000.
    /// </summary>
    void MakeLiftedObjThrow()
    {
        SoundController.Static.PlayCarExplosionSound();
        PlayerPrefs.SetInt("LiftedTheObject", 0);
        PlayerPrefs.SetInt("CanLift", 0);
        m_Animator.SetLayerWeight(1, 0);
        // The colliders come back 0.35 s after release, when the object has already started moving
        // away.
        Invoke("MakeColliderTrue", 0.35f);
        TempForStoringLiftedObj.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        TempForStoringLiftedObj.transform.parent = null;
        TempForStoringLiftedObj.gameObject.GetComponent<Rigidbody>().AddForce((transform.forward) * TempForStoringLiftedObj.gameObject.GetComponent<Rigidbody>().mass * 20, ForceMode.Impulse);
        // HaveTheExplosion goes back to 0 1.5 s after the throw.
        Invoke("MakeExplosionFAlse", 1.5f);
    }
    void MakeExplosionFAlse()
    {
        PlayerPrefs.SetInt("HaveTheExplosion", 0);

    }
    /// <summary>
    /// Ends the carry. Clearing TempForStoringLiftedObj disables the throw input until the next
    /// lift. MoveChar, if it was disabled during the lift, stays disabled.
    /// </summary>
    void MakeColliderTrue()
    {
        if (TempForStoringLiftedObj.gameObject.GetComponent<MeshCollider>())
        {
            TempForStoringLiftedObj.gameObject.GetComponent<MeshCollider>().enabled = true;
        }
        if (TempForStoringLiftedObj.gameObject.GetComponent<BoxCollider>())
        {
            TempForStoringLiftedObj.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        TempForStoringLiftedObj = null;
    }
    void MakeTempBoolTrue()
    {
        TempBoolForHit = true;
    }
    /// <summary>
    /// Button version of the keyboard lift, with the same freezing and parenting steps.
    /// </summary>
    public void LiftUpFunction()
    {
        if (PlayerPrefs.GetInt("CanLift") == 1)
        {
            if (PlayerPrefs.GetInt("CanLift") == 1)
            {
                PlayerPrefs.SetInt("LiftedTheObject", 1);
                m_Animator.SetInteger("LiftValue", 1);
                TempForStoringLiftedObj = LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj;
                TempForStoringLiftedObj.gameObject.GetComponent<Rigidbody>().isKinematic = true;

                if (TempForStoringLiftedObj.gameObject.GetComponent<MeshCollider>())
                {
                    TempForStoringLiftedObj.gameObject.GetComponent<MeshCollider>().enabled = false;
                }
                if (TempForStoringLiftedObj.gameObject.GetComponent<BoxCollider>())
                {
                    TempForStoringLiftedObj.gameObject.GetComponent<BoxCollider>().enabled = false;
                }
                if (TempForStoringLiftedObj.gameObject.GetComponent<MoveChar>())
                {
                    TempForStoringLiftedObj.gameObject.GetComponent<MoveChar>().enabled = false;
                }


                LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.parent = LiftObjPos.transform;
                // On throw levels the object's local x is set to LiftObjPos's own local x, and y
                // and z are kept.
                if (Throwlevel)
                {
                    LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.localPosition =
                        new Vector3(LiftObjPos.transform.localPosition.x,
                        LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.localPosition.y,
                        LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.localPosition.z);

                    Invoke("MakeYPosSet", 0.5f);
                }
            }
            Invoke("Test", 1.4f);
        }
    }

    /// <summary>
    /// Runs 0.5 s after a lift on throw levels. Only in the intro level it sets x again and lowers
    /// local y once by 0.0099.
    /// </summary>
    void MakeYPosSet()
    {
        if (IsIntroLevel)
        {
            LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.localPosition =
                        new Vector3(LiftObjPos.transform.localPosition.x,
                        LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.localPosition.y - 0.0099f,
                        LiftObjRef.gameObject.GetComponent<CheckingWhichObjToLift>().LiftableObj.transform.localPosition.z);
        }
    }
    /// <summary>
    /// Button throw. On destruction levels a thrown vehicle that still has DamageCount above 0
    /// scores at once, when the button is pressed rather than when it lands, and without the
    /// TempBoolForDestruction cooldown.
    /// </summary>
    public void ThrowFunction()
    {
        if (TempForStoringLiftedObj)
        {
            m_Animator.SetInteger("LiftValue", 2);
            m_Animator.SetLayerWeight(1, 0);
            m_Animator.SetInteger("TestForLift", 2);
            Invoke("MakeLiftedObjThrow", 1.1f);
            if (TempForStoringLiftedObj.gameObject.tag == "CarObj")
            {
                PlayerPrefs.SetInt("HaveTheExplosion", 1);
            }
            if (IsDestructionLevel)
            {
                if (TempForStoringLiftedObj.gameObject.GetComponent<VehicleDamageCount>())
                {
                    if (TempForStoringLiftedObj.gameObject.GetComponent<VehicleDamageCount>().DamageCount > 0)
                    {

                        Debug.Log("ReduceTheDamage");
                        // For example, a DamageCount of 150 becomes 50, which still counts as
                        // above 0, so a second throw of the same vehicle also scores. After that
                        // it is -50 and stops scoring.
                        TempForStoringLiftedObj.gameObject.GetComponent<VehicleDamageCount>().DamageCount =
                  TempForStoringLiftedObj.gameObject.GetComponent<VehicleDamageCount>().DamageCount - 100;
                        CountForDestrruction = CountForDestrruction + 100;

                        if (PlusAmount1)
                        {
                            PlusAmount1.gameObject.SetActive(true);
                        }
                        Invoke("MakePlusAmountFalse", 1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Invoked 1 s after each score to hide both "+" popups. The score text is refreshed only when
    /// PlusAmount is assigned, and a score of 230 shows "$23000".
    /// </summary>
    void MakePlusAmountFalse()
    {
        if (PlusAmount1)
        {
            PlusAmount1.gameObject.SetActive(false);
        }
        if (PlusAmount)
        {
            PlusAmount.gameObject.SetActive(false);
        }
        if (PlusAmount)
        {
            DestroyedAmount.text = "$" + (CountForDestrruction * 100);
        }
    }
    void MakeDestructionTrue()
    {
        TempBoolForDestruction = true;
    }
    /// <summary>
    /// Enables both leg BoxColliders for the kick's hit window. MakeCanClickKickTrue disables them
    /// and accepts input again 1.1 s later.
    /// </summary>
    public void KickFunction()
    {
        if (PlayerPrefs.GetInt("CanAttack") == 0 && CanClickKick == true)
        {
            RightLeg.gameObject.GetComponent<BoxCollider>().enabled = true;
            LeftLeg.gameObject.GetComponent<BoxCollider>().enabled = true;

            AnimatorStateInfo animState = m_Animator.GetCurrentAnimatorStateInfo(0);

            if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Grounded"))
            {
            }

            if (animState.normalizedTime > 0.5f)
            {
                KickValue = KickValue + 1;
            }

            m_Animator.CrossFade("Kick" + KickValue, 0.25f);

            if (KickValue >= 3)
            {
                KickValue = 0;
            }
            CanClickKick = false;
            Invoke("MakeCanClickKickTrue", 1.1f);
        }
    }

    /// <summary>
    /// Button punch with the same combo rule as the keyboard. It locks input for only 0.2 s, and
    /// its timer also disables the leg colliders.
    /// </summary>
    public void PunchFunction()
    {
        if (PlayerPrefs.GetInt("CanAttack") == 0 && CanClickKick == true)
        {
            AnimatorStateInfo animState = m_Animator.GetCurrentAnimatorStateInfo(0);

            if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Grounded"))
            {
            }

            if (animState.normalizedTime > 0.5f)
            {
                PunchingValue = PunchingValue + 1;
            }

            m_Animator.CrossFade("Punch" + PunchingValue, 0.25f);

            if (PunchingValue >= 5)
            {
                PunchingValue = 0;
            }
            CanClickKick = false;
            Invoke("MakeCanClickKickTrue", 0.2f);

            // Plays the weapon swing sound when the selected character (1 to 9) has a weapon
            // number above 0. Any other SelectedChar value plays nothing.
            if (PlayerPrefs.GetInt("SelectedChar") == 1)
            {
                if (PlayerPrefs.GetInt("Player1SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 2)
            {
                if (PlayerPrefs.GetInt("Player2SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 3)
            {
                if (PlayerPrefs.GetInt("Player3SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 4)
            {
                if (PlayerPrefs.GetInt("Player4SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 5)
            {
                if (PlayerPrefs.GetInt("Player5SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 6)
            {
                if (PlayerPrefs.GetInt("Player6SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 7)
            {
                if (PlayerPrefs.GetInt("Player7SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
               
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 8)
            {
                if (PlayerPrefs.GetInt("Player8SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 9)
            {
                if (PlayerPrefs.GetInt("Player9SelectedWeaponNo") > 0)
                {
                    SoundController.Static.WeaponSwig();
                }
                
            }
        }
    }

    /// <summary>
    /// Needs a full charge (PunchValue 100 or more). From the press, the effect appears at 0.35 s,
    /// the crater at 0.5 s, input returns at 0.8 s and NormalFall is set at 2.5 s.
    /// </summary>
    public void SuperPowerFunction()
    {
		if (PlayerPrefs.GetInt("CanAttack") == 0 && CanClickKick == true && PlayerPrefs.GetInt("PunchValue") >= 100)
        {
            Invoke("SuperPowerEffect1", 0.35f);
            Invoke("SuperPowerEffect3", 0.5f);

            Debug.Log("SuperPunchBTnPressed");


            AnimatorStateInfo animState = m_Animator.GetCurrentAnimatorStateInfo(0);

            m_Animator.CrossFade("SuperPower", 0.25f);
            Invoke("FallFunction", 2.5f);
            CanClickKick = false;
            Invoke("MakeCanClickKickTrue", 0.8f);
            // Setting the charge to 0 lets Update start the next charge cycle on the following
            // frame.
            PlayerPrefs.SetInt("PunchValue", 0);
        }
    }
    /// <summary>
    /// Shows the effect for 1.25 s, so it is hidden 1.6 s after the press.
    /// </summary>
    void SuperPowerEffect1()
    {
        SuperPowerEffect.gameObject.SetActive(true);
        Invoke("SuperPowerEffect2", 1.25f);
    }
    /// <summary>
    /// Spawns the "CraterMobile" resource under the player's x and z, at a fixed height of 0.46,
    /// turned 90 degrees about x.
    /// </summary>
    void SuperPowerEffect3()
    {
        Quaternion TempRot = Quaternion.identity;
        TempRot.eulerAngles = new Vector3(90, 0, 0);
        Instantiate(Resources.Load("CraterMobile"), new Vector3(transform.position.x, 0.46f, transform.position.z), TempRot);
    }

    void SuperPowerEffect2()
    {
        SuperPowerEffect.gameObject.SetActive(false);
    }
    /// <summary>
    /// Sets the NormalFall key to 1. Nothing in this class reads or clears it.
    /// </summary>
    void FallFunction()
    {
        PlayerPrefs.SetInt("NormalFall", 1);

    }
    /// <summary>
    /// Sets the hit-sound flag again, which limits the hit sound to one play per 0.35 s or 0.5 s
    /// window.
    /// </summary>
    void MakeSoundBoolTrue()
    {
        TempBoolForSound = true;
    }
    /// <summary>
    /// Takes the Animator from the root of any collider that enters, before checking the tag. It is
    /// used only in the Hands and Legs branches, which need that root to have both an Animator and
    /// an EnemyController.
    /// </summary>
    void OnTriggerEnter(Collider Coll)
    {
        EnemyAnimator = Coll.gameObject.transform.root.GetComponent<Animator>();

        if (Coll.gameObject.tag == "Hands")
        {
            // Enemy hands count only while the enemy's layer-0 state is Punch1 to Punch5.
            if (EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch1") || EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch2") || EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch3") ||
            EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch4") || EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch5"))
            {

                if (TempBoolForSound == true)
                {

                    // Picks the voice for the hit sound from SelectedChar 1 to 9. Other values
                    // play no sound, but the cooldown still starts.
                    if (PlayerPrefs.GetInt("SelectedChar") == 1)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 2)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 3)
                    {
                        SoundController.Static.FeMalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 4)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 5)
                    {
                        SoundController.Static.RoboPlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 6)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 7)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 8)
                    {
                        SoundController.Static.RoboPlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 9)
                    {
                        SoundController.Static.FeMalePlayerHitSund();
                    }

                    TempBoolForSound = false;
                    Invoke("MakeSoundBoolTrue", 0.35f);
                }
                // Damage equals the enemy's StaminaOfTheEnemy and is applied on every trigger
                // entry, with no cooldown. For example, a stamina of 8 takes health from 100 to
                // 92.
                HealthOfThePlayer = HealthOfThePlayer - Coll.gameObject.transform.root.GetComponent<EnemyController>().StaminaOfTheEnemy;

                if (TempBoolForHit == true)
                {
                    // Random.Range with int bounds excludes the upper bound, so this picks
                    // HitResponce1 to HitResponce3.
                    int RandHitValue = UnityEngine.Random.Range(1, 4);
                    m_Animator.CrossFade("HitResponce" + RandHitValue, 0.25f);

                    TempBoolForHit = false;
                    Invoke("MakeTempBoolTrue", 0.8f);

                }
            }
        }
        if (Coll.gameObject.tag == "Legs")
        {
            // Enemy legs count only during Kick1 to Kick3.
            if (EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick1") || EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick2") || EnemyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick3"))
            {
                HealthOfThePlayer = HealthOfThePlayer - Coll.gameObject.transform.root.GetComponent<EnemyController>().StaminaOfTheEnemy;
                int HitDirection = UnityEngine.Random.Range(1, 4);
                if (TempBoolForSound == true)
                {
                    Debug.Log(PlayerPrefs.GetInt("SelectedChar"));
                    if (PlayerPrefs.GetInt("SelectedChar") == 1)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 2)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 3)
                    {
                        SoundController.Static.FeMalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 4)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 5)
                    {
                        SoundController.Static.RoboPlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 6)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 7)
                    {
                        SoundController.Static.MalePlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 8)
                    {
                        SoundController.Static.RoboPlayerHitSund();
                    }
                    else if (PlayerPrefs.GetInt("SelectedChar") == 9)
                    {
                        SoundController.Static.FeMalePlayerHitSund();
                    }

                    TempBoolForSound = false;
                    Invoke("MakeSoundBoolTrue", 0.5f);
                }
                if (TempBoolForHit == true)
                {
                    // Roll from 1 to 9. Values 1 and 2 play a reaction, and 4 to 9 play the same
                    // reaction whatever the enemy's health is. A roll of 3 plays nothing but still
                    // starts the 0.8 s cooldown.
                    int PlayerHitResponceValue = UnityEngine.Random.Range(1, 10);
                    if (PlayerHitResponceValue < 3)
                    {
                        m_Animator.CrossFade("HitResponce" + HitDirection, 0.25f);
                    }
                    if (PlayerHitResponceValue > 3)
                    {
                        if (Coll.gameObject.transform.root.GetComponent<EnemyController>().HealthOfTheEnemy >= 50)
                        {
                            m_Animator.CrossFade("HitResponce" + HitDirection, 0.25f);
                        }
                        if (Coll.gameObject.transform.root.GetComponent<EnemyController>().HealthOfTheEnemy < 50)
                        {
                            m_Animator.CrossFade("HitResponce" + HitDirection, 0.25f);
                        }
                    }
                    TempBoolForHit = false;
                    Invoke("MakeTempBoolTrue", 0.8f);
                }

            }
        }
        // Only the player's own punch or kick states knock over a lamp. Changing its tag to
        // LiftableObj means this branch runs once per lamp.
        if (Coll.gameObject.tag == "Lamp")
        {
            if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch1") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch2") ||
                m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch3") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch4") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch5") ||
                  m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick1") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick2") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick3"))
            {
                // After the Rigidbody is added, the lamp takes part in physics, and
                // CarScriptForDertroyotherObj is added only if the lamp does not already have one.
                Coll.gameObject.AddComponent<Rigidbody>();

                Coll.gameObject.tag = "LiftableObj";

                if (Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>() == null)
                {
                    Coll.gameObject.AddComponent<CarScriptForDertroyotherObj>();
                }

                // Each lamp, car or prop hit costs the player 3 health, or 5 for a super-power hit
                // on a car.
                HealthOfThePlayer = HealthOfThePlayer - 3f;
                if (IsDestructionLevel)
                {
                    if (TempBoolForDestruction)
                    {
                        Debug.Log("ReduceTheDamage");
                        // Scores 10 points at most once per second through TempBoolForDestruction,
                        // and shows the small "+" popup for 1 s.
                        CountForDestrruction = CountForDestrruction + 10;
                        TempBoolForDestruction = false;
                        Invoke("MakeDestructionTrue", 1f);
						if(PlusAmount)
							{
						PlusAmount.gameObject.SetActive (true);
							}
						Invoke ("MakePlusAmountFalse", 1f);
                    }
                }
            }
        }

        // Punching or kicking a car needs a Rigidbody on it, and on destruction levels a
        // VehicleDamageCount too. The impulse of 10000 along the player's forward axis does not
        // depend on the car's mass.
        if (Coll.gameObject.tag == "CarObj")
        {
            if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch1") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch2") ||
                m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch3") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch4") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Punch5") ||
                  m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick1") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick2") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick3"))
            {
                SoundController.Static.PlayCarHitSound();
                PlayerPrefs.SetInt("HaveTheExplosion", 1);
                Instantiate(Resources.Load("Dust"), Coll.transform.position, Quaternion.identity);

                Coll.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 10000, ForceMode.Impulse);
                if (Coll.gameObject.GetComponent<MoveChar>())
                {
                    Coll.gameObject.GetComponent<MoveChar>().enabled = false;
                }
                HealthOfThePlayer = HealthOfThePlayer - 3f;

                if (IsDestructionLevel)
                {
                    if (Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount > 0)
                    {
                        if (TempBoolForDestruction)
                        {
                            SoundController.Static.PlayCarHitSound();
                            Debug.Log("ReduceTheDamage");
                            Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount =
                      Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount - 10;
                            CountForDestrruction = CountForDestrruction + 10;
                            TempBoolForDestruction = false;
                            Invoke("MakeDestructionTrue", 1f);
                            if (PlusAmount)
                            {
                                PlusAmount.gameObject.SetActive(true);
                            }
                            Invoke("MakePlusAmountFalse", 1f);
                        }
                    }
                }
            }
        }
        // Exclusive with the branch above because the state names differ. A super-power hit
        // doubles the impulse to 20000 and scores 100 points with the larger popup.
        if (Coll.gameObject.tag == "CarObj")
        {
            if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("SuperPower"))
            {
                SoundController.Static.PlayCarExplosionSound();
                PlayerPrefs.SetInt("HaveTheExplosion", 1);
                Instantiate(Resources.Load("Dust"), Coll.transform.position, Quaternion.identity);

                Coll.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 20000, ForceMode.Impulse);
                if (Coll.gameObject.GetComponent<MoveChar>())
                {
                    Coll.gameObject.GetComponent<MoveChar>().enabled = false;
                }
                HealthOfThePlayer = HealthOfThePlayer - 5f;

                if (IsDestructionLevel)
                {
                    if (Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount > 0)
                    {
                        if (TempBoolForDestruction)
                        {
                            SoundController.Static.PlayCarExplosionSound();
                            Debug.Log("ReduceTheDamage");
                            Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount =
                      Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount - 100;
                            CountForDestrruction = CountForDestrruction + 100;
                            TempBoolForDestruction = false;
                            Invoke("MakeDestructionTrue", 1f);
                            if (PlusAmount1)
                            {
                                PlusAmount1.gameObject.SetActive(true);
                            }
                            Invoke("MakePlusAmountFalse", 1f);
                        }
                    }
                }
            }
        }
        // Only kicks move a street prop. It gains a Rigidbody and an impulse of 50 and is retagged
        // LiftableObj. On destruction levels it needs VehicleDamageCount.
        if (Coll.gameObject.tag == "LiftableStreetProp")
        {

            if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick1") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick2") || m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Kick3"))
            {
                Debug.Log("HittedThe Hidrant");
                Coll.gameObject.AddComponent<Rigidbody>();
                Coll.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 50f, ForceMode.Impulse);
                Coll.gameObject.tag = "LiftableObj";
                HealthOfThePlayer = HealthOfThePlayer - 3f;

                if (IsDestructionLevel)
                {
                    if (Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount > 0)
                    {
                        if (TempBoolForDestruction)
                        {
                            Debug.Log("ReduceTheDamage");
                            Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount =
                      Coll.gameObject.GetComponent<VehicleDamageCount>().DamageCount - 10;
                            CountForDestrruction = CountForDestrruction + 10;
                            TempBoolForDestruction = false;
                            Invoke("MakeDestructionTrue", 1f);
                            if (PlusAmount)
                            {
                                PlusAmount.gameObject.SetActive(true);
                            }
                            Invoke("MakePlusAmountFalse", 1f);
                        }
                    }
                }

            }
        }
        // Runs after the punch branch above, which may already have retagged the lamp, and only
        // writes a log line.
        if (Coll.gameObject.tag == "Lamp")
        {
            if (m_Animator.GetCurrentAnimatorStateInfo(0).IsName("SuperPower"))
            {
                Debug.Log("HittedThe LampPost With SuperPower");
            }
        }
        // A health pickup adds 30 health before Update's clamp to 100. The scene must contain an
        // object named "PickupHealth", where the "PickupHeart" resource is spawned and attached to
        // the player.
        if (Coll.gameObject.tag == "Health")
        {
            SoundController.Static.PlayHealthCollectedSound();
            Debug.Log("Added the health");
            Coll.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Destroy(Coll.gameObject);
            GameObject Compass1 = GameObject.Find("PickupHealth");
            GameObject MapIcon1 = Instantiate(Resources.Load("PickupHeart"), Compass1.transform.position, Compass1.transform.rotation)
                as GameObject;

            MapIcon1.transform.parent = transform;

            HealthOfThePlayer = HealthOfThePlayer + 30;

            PlayerPrefs.SetInt("NoOfHealthBoxexCollected", PlayerPrefs.GetInt("NoOfHealthBoxexCollected") + 1);
        }
        // Touching the object named "LevelFail" sets health to 0, so the next Update starts the
        // death sequence if the latch allows it.
        if (Coll.gameObject.name == "LevelFail")
        {
            Debug.Log("LevelFail");
            HealthOfThePlayer = 0;
        }
        // Reaching the destination hides the HUD, turns FinalPosObj to face 180 degrees on y and
        // loads the completion scene 2 s later.
        if (Coll.gameObject.tag == "Destination")
        {
            SoundController.Static.PlayDestEnabledSound();
            Debug.Log("CallLevelComplete");
            if (HudObj)
            {
                NewTouch.InputVector = Vector3.zero;
                NewTouch.joystickImage.rectTransform.anchoredPosition = Vector3.zero;
                HudObj.gameObject.SetActive(false);
                MapHud.gameObject.SetActive(false);
            }
            FinalPosObj.transform.localEulerAngles = new Vector3(0, 180, 0);
            Invoke("CallLevelComplete", 2f);
        }

        if (Coll.gameObject.name == "DrumsObj")
        {
            PlayerPrefs.SetInt("JumpHelp", 1);
            Destroy(Coll.gameObject);
        }
        // Collecting the key sets CanShowkey and attaches a "StarsForMap" icon, which needs a
        // scene object with that name, to the player. It then removes the key's minimap entry and
        // destroys the key.
        if (Coll.gameObject.tag == "Key")
        {
            SoundController.Static.PlayKeyollectedSound();
            Debug.Log("Added the Key");
            PlayerPrefs.SetInt("CanShowkey", 1);
			GameObject Compass1 = GameObject.Find("StarsForMap");
			GameObject MapIcon1 = Instantiate(Resources.Load("StarsForMap"), Compass1.transform.position, Compass1.transform.rotation)
				as GameObject;
			
			MapIcon1.transform.parent = transform;

            Coll.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
            Destroy(Coll.gameObject);
            if (PlayerPrefs.GetInt("TempForKeyPopup") == 0)
            {
                PlayerPrefs.SetInt("TempForKeyPopup", 1);
              
            }

        }
        // Destroying the trigger makes this popup appear once. Setting Time.timeScale to 0 also
        // stops this class's Invoke timers until something outside this method restores time.
        if (Coll.gameObject.name == "HealthPopUp")
        {
            PlayerPrefs.SetInt("CanShowPause", 0);
            Debug.Log("HealthPopUp");
            HealthObj.gameObject.SetActive(true);
            Destroy(Coll.gameObject);
            Time.timeScale = 0f;
        }
        // Switches on the Level5 camera, then pauses the game after 0.8 s through MakeTaskTrue.
        // The trigger is destroyed so this happens only once.
        if (Coll.gameObject.name == "Level5TaskObj")
        {
            PlayerPrefs.SetInt("CallTargetLevel5", 1);
            Level5Cam.gameObject.SetActive(true);
            Invoke("MakeTaskTrue", 0.8f);
            Destroy(Coll.gameObject);
        }
        // Turns on every enemy listed on the trigger and marks it as having the player in range.
        // Disabling the trigger's BoxCollider makes this happen only once.
        if (Coll.gameObject.tag == "ActiveEnemy")
        {
            for (int i=0;i< Coll.gameObject.GetComponent<MakeEnemyActive>().EnemyObjs.Length;i++)
            {
                Coll.gameObject.GetComponent<MakeEnemyActive>().EnemyObjs[i].gameObject.SetActive(true);
                Coll.gameObject.GetComponent<MakeEnemyActive>().EnemyObjs[i].gameObject.GetComponent<EnemyController>().PlayerWithInRange = true;
                Coll.gameObject.GetComponent<MakeEnemyActive>().EnemyObjs[i].gameObject.GetComponent<EnemyController>().TempForStorePlayerInRange = true;
            }
            Coll.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Hides the exclamation marker, then shows TaskObj1 and pauses the game if it is assigned.
    /// ShowTask1 does the same with TaskObj2.
    /// </summary>
    void ShowTask()
    {
        ExclamObj.gameObject.SetActive(false);
        if (TaskObj1)
        {
            ExclamObj.gameObject.SetActive(false);
            TaskObj1.gameObject.SetActive(true);
            Time.timeScale = 0f;
        }
    }
    void ShowTask1()
    {
        ExclamObj.gameObject.SetActive(false);
        if (TaskObj2)
        {
            ExclamObj.gameObject.SetActive(false);
            TaskObj2.gameObject.SetActive(true);
            Time.timeScale = 0f;
        }
    }
    /// <summary>
    /// Runs 0.8 s after the Level5 trigger. The pause comes after the panel is shown.
    /// </summary>
    void MakeTaskTrue()
    {
        Level5TaskObj.gameObject.SetActive(true);
        Time.timeScale = 0f;
    }
    void CallLevelComplete()
    {
        // Loads the scene by name, so a scene called "Levelcomplete" must be in the build's scene
        // list.
        Application.LoadLevel("Levelcomplete");
    }
    /// <summary>
    /// Target of every input-lock timer. It also turns off the leg colliders that KickFunction
    /// turned on, including after punches.
    /// </summary>
    void MakeCanClickKickTrue()
    {
        CanClickKick = true;
        RightLeg.gameObject.GetComponent<BoxCollider>().enabled = false;
        LeftLeg.gameObject.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Picks the controller from Resources by SelectedChar (1 to 9) and that character's weapon
    /// flag, for example "Player3AnimatorWeapon" when the flag is 1. For character 1, any non-zero
    /// flag selects the weapon controller. For 2 to 9 only 0 and 1 are handled, and any other value
    /// leaves the existing controller in place. If a resource is missing, the Animator gets no
    /// controller.
    /// </summary>
    void AssignAnimator()
    {
       
        if (PlayerPrefs.GetInt("SelectedChar") == 1)
        {
            if (PlayerPrefs.GetInt("IsPlayer1SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player1Animator") as RuntimeAnimatorController;
            }
            else
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player1AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 2)
        {
            if (PlayerPrefs.GetInt("IsPlayer2SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player2Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer2SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player2AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 3)
        {
            if (PlayerPrefs.GetInt("IsPlayer3SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player3Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer3SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player3AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 4)
        {
            if (PlayerPrefs.GetInt("IsPlayer4SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player4Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer4SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player4AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 5)
        {
            if (PlayerPrefs.GetInt("IsPlayer5SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player5Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer5SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player5AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 6)
        {
            if (PlayerPrefs.GetInt("IsPlayer6SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player6Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer6SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player6AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 7)
        {
            if (PlayerPrefs.GetInt("IsPlayer7SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player7Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer7SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player7AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 8)
        {
            if (PlayerPrefs.GetInt("IsPlayer8SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player8Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer8SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player8AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
        if (PlayerPrefs.GetInt("SelectedChar") == 9)
        {
            if (PlayerPrefs.GetInt("IsPlayer9SelectedWeapon") == 0)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player9Animator") as RuntimeAnimatorController;
            }
            if (PlayerPrefs.GetInt("IsPlayer9SelectedWeapon") == 1)
            {
                m_Animator.runtimeAnimatorController = Resources.Load("Player9AnimatorWeapon") as RuntimeAnimatorController;
            }
        }
    }
    #endregion
}
