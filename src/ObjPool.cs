/*
 * Manages pooled game objects and the per-frame timers for a Unity MonoBehaviour. Start restores
 * saved values from PlayerPrefs into the shared Menu and into this object's fields, then builds
 * fixed-size pools of inactive spinners, enemies, HP gauges, damage texts and effects. The spinner
 * pool is built only when gameScene is 1 or lower. Each Pop method reuses the first inactive pool
 * entry and does nothing when none is free. Update advances charge timers that fill UI bars and
 * fire actions when a bar is full, and counts play time once per second. An enemy wave is spawned
 * by EnemySpinnerPop, EnemyHpGagePop and PopDelay calling each other until the stage count is
 * reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pools are plain lists filled once in Start, and their entries are recycled by toggling SetActive
/// rather than destroyed here. Being inactive is the only free-slot marker that the Pop methods
/// check.
/// </summary>
public class ObjPool : MonoBehaviour
{
    public Menu menu;
    public UpGrade upGrade;
    /// <summary>
    /// Next whole-second mark for the play-time counters. Update raises it by one each time timer
    /// reaches it, so it starts at 1 for the first second.
    /// </summary>
    public int timerUp = 1;

    /// <summary>
    /// Active objects tagged Spinner, rebuilt and sorted on each MagnetOn and then searched by
    /// MagnetOn2.
    /// </summary>
    List<GameObject> combineSpinners;
    /// <summary>
    /// Spinner pool with one entry per bookSpinner slot. Index i is both the save-slot number used
    /// in PlayerPrefs keys and the spinnerNumber given to the object.
    /// </summary>
    List<GameObject> spinners;
    /// <summary>
    /// Enemy and HP gauge pools of 21 entries each. EnemyHpGagePop binds gauge i to enemy i.
    /// </summary>
    List<GameObject> enemySpinners;
    List<GameObject> enemyHpGages;
    /// <summary>
    /// 48 damage texts are created, but EnemyDamageTextPop and EnemyDamageTextReset only scan the
    /// first bookEnemy.Length of them.
    /// </summary>
    List<GameObject> enemyDamageEfcs;
    List<GameObject> coinEfcs;
    List<GameObject> bombEfcs;
    List<GameObject> mixEfcs;

    public Image spinner_GetBar;
    public Image autoBattle_GetBar;
    public Image magnet_GetBar;
    public Image autoMake_GetBar;
    public Image diamondBox_GetBar;

    public GameObject spinner_Spain;
    public GameObject enemySpinner_Spain;
    public GameObject enemyHpGage;
    public GameObject enemyDamageText;
    public GameObject coinEfc;
    public GameObject bombEfc;
    public GameObject mixEfc;

    public GameObject objParent;
    public GameObject enemyObjParent;
    public GameObject enemyObjParent_HpGage;
    public GameObject enemyObjParent_DamageText;
    public GameObject enemyObjParent_BombEfc;
    public GameObject enemyObjParent_MixEfc;
    public GameObject objParent_CoinEfc;

    /// <summary>
    /// Seconds feeding the new-spinner bar. Update only adds to it.
    /// </summary>
    public float creatTimer;
    /// <summary>
    /// Seconds since this object started updating, compared with timerUp for the once-per-second
    /// counters.
    /// </summary>
    public float timer;
    public float autoBattle_Time;
    public float spinner_ChargeTime;
    public float magnet_Time;
    public float magnet_ChargeTime;
    public float autoMake_Time;
    public float autoMake_ChargeTime;
    public float diamondBox_Time;
    /// <summary>
    /// Held as an int and used as the divisor for the diamond box bar.
    /// </summary>
    public int diamondBox_ChargeTime;

    /// <summary>
    /// Per-slot saved values filled by SpinnerDataLoad, so each array needs at least
    /// bookSpinner.Length entries, and a type of -1 marks an empty slot. The level array is the
    /// exception: SpinnerSet, SpinnerDataUpdate and SpinnerPop index it by spinner type, not by
    /// slot.
    /// </summary>
    public int[] spinnerDataNum_Type;
    public int[] spinnerDataNum_Level;
    public float[] spinnerDataNum_Atk;
    public int[] spinnerDataNum_AtkCount;
    public int[] spinnerDataNum_Strengthen;
    public int[] spinnerDataNum_Price;
    public int[] spinnerDataNum_Speed;
    public int[] spinnerDataNum_Acceleration;

    /// <summary>
    /// Enemy count for the current stage, set by EnemyData. The Temp copy is the bound that the
    /// spawn chain actually uses.
    /// </summary>
    public int enemySpinner_StageNum;
    public int enemySpinner_StageNumTemp;
    /// <summary>
    /// Number of enemies spawned so far in the current wave. PopDelay resets it to 0 once the wave
    /// is complete, and Update runs the auto-battle bar only while it is 0.
    /// </summary>
    public int enemyNum;
    public float atkUpNum;
    public float criticalOnNum;
    public float criticalDamageNum;
    public float autoBattleNum;
    public float autoBattleDown;
    /// <summary>
    /// Percentage cut to enemy HP. A value of 15 turns a base of 200 into 170.
    /// </summary>
    public float enemyHpDown;
    public int moveSpeedUp;
    public int plusScoreNum;

    public int Achievements_TotalCombine;
    public int Achievements_Combine_Easy;
    public int Achievements_Combine_Normal;
    public int Achievements_Combine_Hard;

    public int Achievements_TotalDestroy;
    public int Achievements_Destroy_Easy;
    public int Achievements_Destroy_Normal;
    public int Achievements_Destroy_Hard;

    public int Achievements_AutoBattle_Easy;
    public int Achievements_AutoBattle_Normal;
    public int Achievements_AutoBattle_Hard;

    public int Achievements_CoinjobPlay_Easy;
    public int Achievements_CoinjobPlay_Normal;
    public int Achievements_CoinjobPlay_Hard;

    public int Achievements_TotalTime;
    public int Achievements_PlayTime_Easy;
    public int Achievements_PlayTime_Normal;
    public int Achievements_PlayTime_Hard;

    public int Achievements_TotalLevel;

    /// <summary>
    /// Enemy type per spawn index for the current stage. EnemyData writes indices 0 to 20, so the
    /// array needs 21 entries.
    /// </summary>
    public int[] enemyType;

    public GameObject[] upGradeBox;
    public GameObject[] bookSpinner;
    public GameObject[] bookEnemy;

    /// <summary>
    /// Pair chosen by MagnetOn2. MagnetGo moves the first onto the second and sets both fields to
    /// null when it ends.
    /// </summary>
    public GameObject combine_Obj01;
    public GameObject combine_Obj02;

    /// <summary>
    /// SoundWait sets this false 0.3 s after an effect pop. Nothing in this class sets it true.
    /// </summary>
    public bool soundOn;

    private void Awake()
    {
        // Marks index 0 as unlocked before any Start runs, so SpinnerCheckUI and BookCheckUI
        // always show the first spinner.
        PlayerPrefs.SetInt("SpinnerOn" + 0, 1);
    }

    void Start()
    {
        BgmMgr.inst.ShotBGM(0, true);

        // Restores counts from PlayerPrefs, where the second argument is the value used when no
        // save exists, such as 5 max spinners and a full charge of 5.
        menu.spinner_MaxNum = PlayerPrefs.GetInt("SpinnerMaxNum", 5);
        menu.spinner_NowNum = PlayerPrefs.GetInt("SpinnerNowNum", 0);
        menu.spinner_MaxChargeNum = PlayerPrefs.GetInt("SpinnerMaxChargeNum", 5);
        menu.spinner_NowChargeNum = PlayerPrefs.GetInt("SpinnerNowChargeNum", 5);
        // Coins and diamonds are read as floats and cast to long, which drops any fraction, and
        // are then shown in their text fields.
        float tempCoin = PlayerPrefs.GetFloat("CoinNowNum", 0);
        menu.coin_NowNum = (long)tempCoin;
        menu.coin_Text_NowNum.text = menu.coin_NowNum.ToString();
        float tempDiamond = PlayerPrefs.GetFloat("DiamondNowNum", 0);
        menu.diamond_NowNum = (long)tempDiamond;
        menu.diamond_Text_NowNum.text = menu.diamond_NowNum.ToString();
        autoMake_ChargeTime = PlayerPrefs.GetFloat("AutoMakeChargeTime", 0);
        menu.fastGlowNum = PlayerPrefs.GetInt("FastGlowNum", 0);
        diamondBox_ChargeTime = PlayerPrefs.GetInt("DiamondBoxChargeTime", 0);
        diamondBox_Time = PlayerPrefs.GetFloat("diamondBox_Time", 0);

        spinner_ChargeTime = PlayerPrefs.GetFloat("SpinnerChargeTime", 7);
        atkUpNum = PlayerPrefs.GetFloat("AtkUp", 0);
        criticalOnNum = PlayerPrefs.GetFloat("CriticalOn", 0);
        criticalDamageNum = PlayerPrefs.GetFloat("CriticalDamage", 0);
        menu.coin_PlusNum = PlayerPrefs.GetFloat("CoinUp", 0);
        autoBattleDown = PlayerPrefs.GetFloat("AutoBattleDown", 0);
        enemyHpDown = PlayerPrefs.GetFloat("EnemyHpDown", 0);
        moveSpeedUp = PlayerPrefs.GetInt("MoveSpeedUp", 0);
        plusScoreNum = PlayerPrefs.GetInt("PlusScoreNum", 0);

        // Tab mode defaults to level 1 with a 5 second auto-get interval. Levels above 3 start the
        // Menu's TabAutoCoinGet coroutine by name.
        menu.tabModeLevelNum = PlayerPrefs.GetInt("TabModeLevel", 1);
        menu.tabMode_autoGetTimeNum = PlayerPrefs.GetFloat("TabMode_autoGetTimeNum", 5);
        menu.tabMode_autoGetCoinPlusNum = PlayerPrefs.GetInt("TabMode_autoGetCoinPlusNum", 0);
        if (menu.tabModeLevelNum > 3)
        {
            menu.StartCoroutine("TabAutoCoinGet");
        }

        // Stage 1 is marked cleared on every start, and then pending PlayerPrefs writes are
        // flushed.
        PlayerPrefs.SetInt("ClearStage" + 1, 1);
        PlayerPrefs.Save();

        // A full charge count fills the bar and enables the get button. Any count above 0 enables
        // the button without filling the bar. At 0 the button is left as it was.
        if (menu.spinner_NowChargeNum == menu.spinner_MaxChargeNum)
        {
            spinner_GetBar.fillAmount = 1;
            menu.spinner_GetBtn.enabled = true;
        }
        else
        {
            if (menu.spinner_NowChargeNum > 0)
            {
                menu.spinner_GetBtn.enabled = true;
            }
        }

        // These three refresh their buttons from saved flags. MagnetUI is not called here.
        AutoMakeUI();
        FastGlowUI();
        DiamondBoxUI();

        // SpinnerDataLoad must come before anything that reads spinners, because it creates that
        // list through SpinnerSet.
        SpinnerDataLoad();
        EnemySpinnerSet();
        EnemyHpGageSet();
        EnemyDamageTextSet();
        BombEfcSet();
        MixEfcSet();
        CoinEfcSet();
        upGrade.ShopUI_Check();

        // Both Menu limits are looked up with the saved Coinjob_CheckNum, which is 0 when unset,
        // as the index.
        menu.spinnerAcceleration = AdjustDataMng.Instance.SpinnerAcceleration(PlayerPrefs.GetInt("Coinjob_CheckNum"));
        menu.spinnerMaximumSpeed = AdjustDataMng.Instance.SpinnerSpeed(PlayerPrefs.GetInt("Coinjob_CheckNum"));

        // A saved state of 1, the default, shows the on sprite. Any other value disables the
        // Menu's BGM object and shows the off sprite. The SE block below follows the same rule for
        // two objects.
        int bgmTemp = PlayerPrefs.GetInt("BgmState", 1);
        if (bgmTemp == 1)
        {
            menu.sound_Bgm.sprite = menu.sound_BgmOn;
        }
        else
        {
            menu.bgmMgr.SetActive(false);
            menu.sound_Bgm.sprite = menu.sound_BgmOff;
        }

        int seTemp = PlayerPrefs.GetInt("SeState", 1);
        if (seTemp == 1)
        {
            menu.sound_Se.sprite = menu.sound_SeOn;
        }
        else
        {
            menu.seMgr.SetActive(false);
            menu.seMgr_Spinner.SetActive(false);
            menu.sound_Se.sprite = menu.sound_SeOff;
        }
    }

    /// <summary>
    /// A saved MagnetBuy of 2 shows the active sprite, reveals the child named UI and turns the
    /// Menu flag on. A value of 1 shows the off sprite and turns the flag off but does not hide the
    /// child again. Any other value, including an unset 0, leaves the button untouched.
    /// </summary>
    public void MagnetUI()
    {
        if (PlayerPrefs.GetInt("MagnetBuy") == 2)
        {
            menu.ui_Middle_Magnet.GetComponent<Image>().sprite = menu.btnImage_Magnet;
            menu.ui_Middle_Magnet.transform.Find("UI").gameObject.SetActive(true);
            menu.magnet = true;
        }
        else if (PlayerPrefs.GetInt("MagnetBuy", 0) == 1)
        {
            menu.ui_Middle_Magnet.GetComponent<Image>().sprite = menu.btnImage_MagnetOff;
            menu.magnet = false;
        }
    }

    /// <summary>
    /// Same three-way rule as MagnetUI, applied to the AutoMakeBuy key and the Menu's autoMake flag
    /// that Update reads.
    /// </summary>
    public void AutoMakeUI()
    {
        if (PlayerPrefs.GetInt("AutoMakeBuy", 0) == 2)
        {
            menu.ui_Middle_AutoMake.GetComponent<Image>().sprite = menu.btnImage_AutoMake;
            menu.ui_Middle_AutoMake.transform.Find("UI").gameObject.SetActive(true);
            menu.autoMake = true;
        }
        else if (PlayerPrefs.GetInt("AutoMakeBuy", 0) == 1)
        {
            menu.ui_Middle_AutoMake.GetComponent<Image>().sprite = menu.btnImage_AutoMakeOff;
            menu.autoMake = false;
        }
    }

    /// <summary>
    /// Any value above 0 shows the active state, and there is no off branch.
    /// </summary>
    public void DiamondBoxUI()
    {
        if (PlayerPrefs.GetInt("DiamondBoxBuy", 0) > 0)
        {
            menu.ui_Middle_DiamondBox.GetComponent<Image>().sprite = menu.btnImage_DiamondBox;
            menu.ui_Middle_DiamondBox.transform.Find("UI").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same three-way rule as MagnetUI, applied to the FastGlowBuy key and the Menu's fastGlow
    /// flag.
    /// </summary>
    public void FastGlowUI()
    {
        if (PlayerPrefs.GetInt("FastGlowBuy", 0) == 2)
        {
            menu.ui_Middle_FastGlow.GetComponent<Image>().sprite = menu.btnImage_FastGlow;
            menu.ui_Middle_FastGlow.transform.Find("UI").gameObject.SetActive(true);
            menu.fastGlow = true;
        }
        else if (PlayerPrefs.GetInt("FastGlowBuy", 0) == 1)
        {
            menu.ui_Middle_FastGlow.GetComponent<Image>().sprite = menu.btnImage_FastGlowOff;
            menu.fastGlow = false;
        }
    }

    /// <summary>
    /// Shows and names the upgrade box for each index whose SpinnerOn key is 1. Boxes for other
    /// indices keep whatever active state they had.
    /// </summary>
    public void SpinnerCheckUI()
    {
        for (int i = 0; i < upGradeBox.Length; i++)
        {
            if (PlayerPrefs.GetInt("SpinnerOn" + i) == 1)
            {
                upGradeBox[i].SetActive(true);
                upGradeBox[i].transform.Find("Name").GetComponent<Text>().font = menu.font_Set;
                upGradeBox[i].transform.Find("Name").GetComponent<Text>().text = AdjustDataMng.Instance.SpinnerName(i);
            }
        }
    }

    /// <summary>
    /// Fills the spinner book: unlocked indices get their name and the idle_i animation, and the
    /// rest get ??? and the blank animation. The loop bound is upGradeBox.Length, so bookSpinner
    /// needs at least that many entries.
    /// </summary>
    public void BookCheckUI()
    {
        for (int i = 0; i < upGradeBox.Length; i++)
        {
            if (PlayerPrefs.GetInt("SpinnerOn" + i) == 1)
            {
                bookSpinner[i].GetComponentInChildren<Text>().font = menu.font_Set;
                bookSpinner[i].GetComponentInChildren<Text>().text = AdjustDataMng.Instance.SpinnerName(i);
                bookSpinner[i].GetComponentInChildren<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, "idle_" + i, false);
            }
            else
            {
                bookSpinner[i].GetComponentInChildren<Text>().font = menu.font_Set;
                bookSpinner[i].GetComponentInChildren<Text>().text = "???";
                bookSpinner[i].GetComponentInChildren<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, "blank", false);
            }
        }
    }

    /// <summary>
    /// An enemy entry is revealed when its index is at or below Enemy_CheckMaxNum, which
    /// EnemySpinnerPop raises. Because the key defaults to 0, index 0 is always revealed.
    /// </summary>
    public void EnemyCheckUI()
    {
        for (int i = 0; i < bookEnemy.Length; i++)
        {
            if (i <= PlayerPrefs.GetInt("Enemy_CheckMaxNum"))
            {
                bookEnemy[i].GetComponentInChildren<Text>().font = menu.font_Set;
                bookEnemy[i].GetComponentInChildren<Text>().text = AdjustDataMng.Instance.EnemySpinnerName(i);
                bookEnemy[i].GetComponentInChildren<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, "idle_" + i, false);
            }
            else
            {
                bookEnemy[i].GetComponentInChildren<Text>().font = menu.font_Set;
                bookEnemy[i].GetComponentInChildren<Text>().text = "???";
                bookEnemy[i].GetComponentInChildren<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, "blank", false);
            }
        }
    }

    /// <summary>
    /// Reads every slot's saved values with defaults that mean empty (type -1, level 1, zeros),
    /// then calls SpinnerSet to apply them to the pool.
    /// </summary>
    public void SpinnerDataLoad()
    {
        for (int i = 0; i < bookSpinner.Length; i++)
        {
            spinnerDataNum_Type[i] = PlayerPrefs.GetInt("spinnerType" + i, -1);
            spinnerDataNum_Level[i] = PlayerPrefs.GetInt("spinnerLevel" + i, 1);
            spinnerDataNum_Atk[i] = PlayerPrefs.GetFloat("spinnerAtk" + i, 0);
            spinnerDataNum_AtkCount[i] = PlayerPrefs.GetInt("spinnerAtkCount" + i, 0);
            spinnerDataNum_Strengthen[i] = PlayerPrefs.GetInt("spinnerStrengthen" + i, 0);
            spinnerDataNum_Price[i] = PlayerPrefs.GetInt("spinnerPrice" + i, 0);
            spinnerDataNum_Speed[i] = PlayerPrefs.GetInt("spinnerSpeed" + i, 0);
            spinnerDataNum_Acceleration[i] = PlayerPrefs.GetInt("spinnerAcceleration" + i, 0);
        }

        SpinnerSet();
    }

    private void Update()
    {
        // Both timers advance by frame time: creatTimer drives the spinner bar and timer drives
        // the per-second counters.
        creatTimer += Time.deltaTime;
        timer += Time.deltaTime;
        // This fires at most once per frame. With timerUp at 1 and timer at 1.02, timerUp becomes
        // 2 and every counter gains 1. After a frame longer than a second, timerUp lags behind and
        // the following frames catch up one second each.
        if (timer >= timerUp)
        {
            timerUp++;
            Achievements_TotalTime++;
            PlayerPrefs.SetInt("Achievements_TotalTime", Achievements_TotalTime);
            Achievements_PlayTime_Easy++;
            Achievements_PlayTime_Normal++;
            Achievements_PlayTime_Hard++;
            PlayerPrefs.SetInt("Achievements_PlayTime_Easy", Achievements_PlayTime_Easy);
            PlayerPrefs.SetInt("Achievements_PlayTime_Normal", Achievements_PlayTime_Normal);
            PlayerPrefs.SetInt("Achievements_PlayTime_Hard", Achievements_PlayTime_Hard);
            PlayerPrefs.Save();
            // The achievements list is refreshed only while it is active.
            if (menu.ui_Achievements_List.activeSelf)
            {
                upGrade.Achievements_Update_PlayTime();
            }
        }

        // The bar fill equals creatTimer / spinner_ChargeTime, since 100 and 0.01 cancel, so a
        // charge time of 7 with 3.5 s elapsed gives 0.5. Unity clamps fillAmount to 1, so the
        // equality holds once creatTimer reaches the charge time. GetSpinnerOn then runs only on
        // that frame, because a full bar skips this block.
        if (spinner_GetBar.fillAmount < 1)
        {
            spinner_GetBar.fillAmount = 100f * creatTimer / spinner_ChargeTime * 0.01f;

            if (spinner_GetBar.fillAmount == 1)
            {
                menu.GetSpinnerOn();
            }
        }

        // The auto-battle bar runs only in scene 3 between waves, when enemyNum is 0. Reaching
        // full just resets the bar and its timer.
        if (menu.autoBattle == true && menu.gameScene == 3 && enemyNum == 0)
        {
            autoBattle_Time += Time.deltaTime;
            autoBattle_GetBar.fillAmount = 100f * autoBattle_Time / autoBattleNum * 0.01f;

            if (autoBattle_GetBar.fillAmount == 1)
            {
                autoBattle_GetBar.fillAmount = 0;
                autoBattle_Time = 0;
            }
        }

        // When the magnet bar fills, a merge is tried only in scene 1 or lower, and the bar
        // restarts either way.
        if (menu.magnet == true)
        {
            magnet_Time += Time.deltaTime;
            magnet_GetBar.fillAmount = 100f * magnet_Time / magnet_ChargeTime * 0.01f;

            if (magnet_GetBar.fillAmount == 1)
            {
                if (menu.gameScene <= 1)
                {
                    MagnetOn();
                }

                magnet_GetBar.fillAmount = 0;
                magnet_Time = 0;
            }
        }

        // A full auto-make bar presses the get-spinner button only in scene 1 or lower, with
        // charge left and room below the spinner cap. The bar restarts either way.
        if (menu.autoMake == true)
        {
            autoMake_Time += Time.deltaTime;
            autoMake_GetBar.fillAmount = 100f * autoMake_Time / autoMake_ChargeTime * 0.01f;

            if (autoMake_GetBar.fillAmount == 1)
            {
                if (menu.gameScene <= 1 && menu.spinner_NowChargeNum > 0 && menu.spinner_MaxNum > menu.spinner_NowNum)
                {
                    menu.GetSpinnerBtn();
                }

                autoMake_GetBar.fillAmount = 0;
                autoMake_Time = 0;
            }
        }

        // The diamond box bar advances only while it is not full and assistant_Level_Num[6] is
        // above 0. Once full, it stops and the notice image is switched on. A partly filled bar
        // with that level at 0 takes neither branch.
        if (diamondBox_GetBar.fillAmount != 1 && upGrade.assistant_Level_Num[6] > 0)
        {
            diamondBox_Time += Time.deltaTime;
            diamondBox_GetBar.fillAmount = 100f * diamondBox_Time / diamondBox_ChargeTime * 0.01f;
        }
        else if (diamondBox_GetBar.fillAmount >= 1 && menu.noticeImage_DiamondBox.activeSelf == false)
        {
            menu.noticeImage_DiamondBox.SetActive(true);
        }

        // The diamond box time is written and flushed every frame, so it survives a restart.
        PlayerPrefs.SetFloat("diamondBox_Time", diamondBox_Time);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Snapshots every active object tagged Spinner, since FindGameObjectsWithTag skips inactive
    /// ones. It then sorts them by spinnerType ascending and looks for a pair to merge.
    /// </summary>
    public void MagnetOn()
    {
        combineSpinners = new List<GameObject>();
        GameObject[] spinnerObjs = GameObject.FindGameObjectsWithTag("Spinner");
        foreach (GameObject spinner in spinnerObjs) combineSpinners.Add(spinner);
        combineSpinners.Sort(SpnSort);

        MagnetOn2();
    }

    /// <summary>
    /// Comparison for List.Sort returning -1, 0 or 1 by spinnerType. List.Sort is not stable, so
    /// objects of equal type have no guaranteed order.
    /// </summary>
    public int SpnSort(GameObject A, GameObject B)
    {
        if (A.GetComponent<Spinner>().spinnerType > B.GetComponent<Spinner>().spinnerType)
            return 1;
        else if (A.GetComponent<Spinner>().spinnerType < B.GetComponent<Spinner>().spinnerType)
            return -1;
        return 0;
    }

    /// <summary>
    /// Finds the first pair of different objects that play the same animation name, which stands
    /// for the same type, and starts moving one onto the other. An object is never paired with
    /// itself. With no match, nothing happens.
    /// </summary>
    public void MagnetOn2()
    {
        bool pairFound = false;

        // The outer loop follows the sorted order, so the pair starts from the earliest object in
        // spinnerType order that has a match. The flag is needed because break only leaves the
        // inner loop.
        for (int i = 0; i < combineSpinners.Count; i++)
        {
            for (int j = 0; j < combineSpinners.Count; j++)
            {
                if (combineSpinners[i].GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName == combineSpinners[j].GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName && i != j)
                {
                    combine_Obj01 = combineSpinners[i];
                    combine_Obj02 = combineSpinners[j];
                    StartCoroutine("MagnetGo");
                    pairFound = true;
                    break;
                }
            }

            if (pairFound == true)
            {
                break;
            }
        }
    }

    IEnumerator MagnetGo()
    {
        // Both objects are flagged as combining for the whole pull and unflagged when it ends.
        combine_Obj01.GetComponent<Spinner>().combine = true;
        combine_Obj02.GetComponent<Spinner>().combine = true;
        while (true)
        {
            // Each step moves the first object at most deltaTime * 7 units toward the second
            // object's current position, so a moving target is followed. The 0.01 s wait lets at
            // most one step run per frame.
            combine_Obj01.transform.position = Vector3.MoveTowards(combine_Obj01.transform.position, combine_Obj02.transform.position, Time.deltaTime * 7);
            // The pull ends only when either object is deactivated, and the move above still runs
            // on that final step.
            if (combine_Obj01.activeSelf == false || combine_Obj02.activeSelf == false)
            {
                combine_Obj01.GetComponent<Spinner>().combine = false;
                combine_Obj02.GetComponent<Spinner>().combine = false;
                combine_Obj01 = null;
                combine_Obj02 = null;
                break;
            }
            yield return new WaitForSeconds(0.01f);
        }
    }

    /// <summary>
    /// Snaps the first object onto the second at once. The fields hold a pair only between
    /// MagnetOn2 and the end of MagnetGo.
    /// </summary>
    public void MagnetFastEnd()
    {
        combine_Obj01.transform.position = combine_Obj02.transform.position;
    }

    /// <summary>
    /// Builds the spinner pool in scene 1 or lower and applies saved slot data to it. In other
    /// scenes it reuses the existing list.
    /// </summary>
    private void SpinnerSet()
    {
        if (menu.gameScene <= 1)
        {
            // Each new instance is parked inactive at (0, 98, 98) under objParent, and setting the
            // parent keeps that world position.
            spinners = new List<GameObject>();
            for (int i = 0; i < bookSpinner.Length; i++)
            {
                GameObject objPool;
                objPool = Instantiate(spinner_Spain);
                objPool.transform.position = new Vector3(0, 98f, 98f);
                objPool.transform.parent = objParent.transform;
                objPool.transform.name = "Spinner " + i;
                spinners.Add(objPool);
                objPool.SetActive(false);
            }
        }

        for (var i = 0; i < spinners.Count; i++)
        {
            // Stored values are per-level bases, so they are scaled here by the level of the
            // slot's type. For example, stored atk 2, atk count 1, strengthen 10 and price 50 at
            // level 5 give atk 10, count 1 + 5/20 = 1, strengthen 10 - 5 + 1 = 6 and price 250. At
            // level 45 the count becomes 1 + 45/20 = 3 by integer division.
            if (spinnerDataNum_Type[i] != -1)
            {
                spinners[i].GetComponent<Spinner>().spinnerType = spinnerDataNum_Type[i];
                spinners[i].GetComponent<Spinner>().spinnerLevel = spinnerDataNum_Level[spinnerDataNum_Type[i]];
                spinners[i].GetComponent<Spinner>().spinnerAtk = spinnerDataNum_Atk[i] * spinnerDataNum_Level[spinnerDataNum_Type[i]];
                spinners[i].GetComponent<Spinner>().spinnerAtkCount = spinnerDataNum_AtkCount[i] + spinnerDataNum_Level[spinnerDataNum_Type[i]] / 20;
                spinners[i].GetComponent<Spinner>().spinnerAtkCountTemp = spinnerDataNum_AtkCount[i] + spinnerDataNum_Level[spinnerDataNum_Type[i]] / 20;
                spinners[i].GetComponent<Spinner>().spinnerStrengthen = spinnerDataNum_Strengthen[i] - spinnerDataNum_Level[spinnerDataNum_Type[i]] + 1;
                spinners[i].GetComponent<Spinner>().spinnerPrice = spinnerDataNum_Price[i] * spinnerDataNum_Level[spinnerDataNum_Type[i]];
                spinners[i].GetComponent<Spinner>().spinnerSpeed = spinnerDataNum_Speed[i];
                spinners[i].GetComponent<Spinner>().spinnerAcceleration = spinnerDataNum_Acceleration[i];
                spinners[i].GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "idle_" + spinnerDataNum_Type[i], true);
                spinners[i].GetComponent<Spinner>().ready = true;
                spinners[i].GetComponent<Spinner>().spinnerNumber = i;
                // A posSlot of 99 means no saved position, and the spinner gets a random spot with
                // z 0. Otherwise x and y come from that slot's keys, falling back to random
                // values, and z keeps the parked value.
                spinners[i].GetComponent<Spinner>().posSlot = PlayerPrefs.GetInt("spinnerPosSave" + i, 99);
                Vector3 tempPos = spinners[i].transform.position;
                if (spinners[i].GetComponent<Spinner>().posSlot != 99)
                {
                    tempPos.x = PlayerPrefs.GetFloat("spinnerPos_X" + spinners[i].GetComponent<Spinner>().posSlot, Random.Range(-1.9f, 1.85f));
                    tempPos.y = PlayerPrefs.GetFloat("spinnerPos_Y" + spinners[i].GetComponent<Spinner>().posSlot, Random.Range(98.5f, 104.5f));
                }
                else
                {
                    tempPos.Set(Random.Range(-1.9f, 1.85f), Random.Range(98.5f, 104.5f), 0);
                }
                spinners[i].transform.position = tempPos;
                spinners[i].transform.rotation = Quaternion.Euler(this.transform.rotation.x, this.transform.rotation.y, 0);

                spinners[i].SetActive(true);
            }
        }
        // The counter texts are refreshed even when no slot was filled.
        menu.spinner_Text_NowNum.text = menu.spinner_NowNum + " / " + menu.spinner_MaxNum;
        menu.spinner_Text_ChargeNum.text = AdjustDataMng.Instance.UIName(4) + "\n(" + menu.spinner_NowChargeNum + "/" + menu.spinner_MaxChargeNum + ")";
    }

    /// <summary>
    /// Turns slot spnValue into type typeValue. The live stats are the table bases for that type
    /// scaled by the type's stored level. PlayerPrefs receives only the unscaled bases, which
    /// SpinnerSet scales again on load. Neither the level nor the position is saved here.
    /// </summary>
    public void SpinnerDataUpdate(int spnValue, int typeValue)
    {
        spinners[spnValue].GetComponent<Spinner>().spinnerType = typeValue;
        spinners[spnValue].GetComponent<Spinner>().spinnerLevel = spinnerDataNum_Level[typeValue];
        spinners[spnValue].GetComponent<Spinner>().spinnerAtk = AdjustDataMng.Instance.SpinnerAtk(typeValue) * spinnerDataNum_Level[typeValue];
        spinners[spnValue].GetComponent<Spinner>().spinnerAtkCount = AdjustDataMng.Instance.SpinnerAtkCount(typeValue) + spinnerDataNum_Level[typeValue] / 20;
        spinners[spnValue].GetComponent<Spinner>().spinnerAtkCountTemp = AdjustDataMng.Instance.SpinnerAtkCount(typeValue) + spinnerDataNum_Level[typeValue] / 20;
        spinners[spnValue].GetComponent<Spinner>().spinnerStrengthen = AdjustDataMng.Instance.SpinnerStrengthen(typeValue) - spinnerDataNum_Level[typeValue] + 1;
        spinners[spnValue].GetComponent<Spinner>().spinnerPrice = AdjustDataMng.Instance.SpinnerPrice(typeValue) * spinnerDataNum_Level[typeValue];
        spinners[spnValue].GetComponent<Spinner>().spinnerSpeed = AdjustDataMng.Instance.SpinnerSpeed(typeValue);
        spinners[spnValue].GetComponent<Spinner>().spinnerAcceleration = AdjustDataMng.Instance.SpinnerAcceleration(typeValue);
        spinners[spnValue].GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "idle_" + typeValue, true);

        PlayerPrefs.SetInt("spinnerType" + spnValue, typeValue);
        PlayerPrefs.SetFloat("spinnerAtk" + spnValue, AdjustDataMng.Instance.SpinnerAtk(typeValue));
        PlayerPrefs.SetInt("spinnerAtkCount" + spnValue, AdjustDataMng.Instance.SpinnerAtkCount(typeValue));
        PlayerPrefs.SetInt("spinnerStrengthen" + spnValue, AdjustDataMng.Instance.SpinnerStrengthen(typeValue));
        PlayerPrefs.SetInt("spinnerPrice" + spnValue, AdjustDataMng.Instance.SpinnerPrice(typeValue));
        PlayerPrefs.SetInt("spinnerSpeed" + spnValue, AdjustDataMng.Instance.SpinnerSpeed(typeValue));
        PlayerPrefs.SetInt("spinnerAcceleration" + spnValue, AdjustDataMng.Instance.SpinnerAcceleration(typeValue));
        PlayerPrefs.Save();
    }

    public void SpinnerPop()
    {
        // The spinner cap applies only below scene 5, and from scene 5 on a spinner is popped
        // regardless. If every pooled spinner is already active, nothing happens and no notice is
        // shown.
        if (menu.spinner_MaxNum > menu.spinner_NowNum || menu.gameScene >= 5)
        {
            for (int i = 0; i < spinners.Count; i++)
            {
                if (spinners[i].activeSelf == false)
                {
                    SoundMgr.inst.ShotSound(2);
                    Vector3 spawnPos = spinners[i].transform.position;
                    // spawnPos is only passed on as creatPos; the transform itself is not moved here.
                    spawnPos.Set(Random.Range(-1.7f, 1.8f), Random.Range(99.3f, 105), 0);
                    spinners[i].SetActive(true);
                    if (menu.gameScene <= 1)
                    {
                        // In scene 1 or lower, the new spinner goes through SpinnerDataUpdate, so
                        // type 0 and its bases are saved for that slot.
                        SpinnerDataUpdate(i, 0);
                    }
                    else
                    {
                        spinners[i].GetComponent<Spinner>().spinnerType = 0;
                        // Outside scenes 0 and 1, type 0 takes its own level and nothing is saved.
                        spinners[i].GetComponent<Spinner>().spinnerLevel = spinnerDataNum_Level[0];
                        spinners[i].GetComponent<Spinner>().spinnerAtk = AdjustDataMng.Instance.SpinnerAtk(0) * spinnerDataNum_Level[0];
                        spinners[i].GetComponent<Spinner>().spinnerAtkCount = AdjustDataMng.Instance.SpinnerAtkCount(0) + spinnerDataNum_Level[0] / 20;
                        spinners[i].GetComponent<Spinner>().spinnerAtkCountTemp = AdjustDataMng.Instance.SpinnerAtkCount(0) + spinnerDataNum_Level[0] / 20;
                        spinners[i].GetComponent<Spinner>().spinnerStrengthen = AdjustDataMng.Instance.SpinnerStrengthen(0) - spinnerDataNum_Level[0] + 1;
                        spinners[i].GetComponent<Spinner>().spinnerPrice = AdjustDataMng.Instance.SpinnerPrice(0) * spinnerDataNum_Level[0];
                        spinners[i].GetComponent<Spinner>().spinnerSpeed = AdjustDataMng.Instance.SpinnerSpeed(0);
                        spinners[i].GetComponent<Spinner>().spinnerAcceleration = AdjustDataMng.Instance.SpinnerAcceleration(0);
                        spinners[i].GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "idle_0", true);
                    }
                    spinners[i].GetComponent<Spinner>().spinnerNumber = i;
                    // A posSlot of 99 marks the spinner as having no saved position, and the save
                    // below keeps that on reload, so SpinnerSet places it at random next time.
                    spinners[i].GetComponent<Spinner>().posSlot = 99;
                    spinners[i].GetComponent<Spinner>().creatPos = spawnPos;
                    // Data and creatPos are assigned before CreatOn so they are in place when it
                    // runs.
                    spinners[i].GetComponent<Spinner>().CreatOn();

                    if (menu.gameScene <= 1)
                    {
                        PlayerPrefs.SetInt("spinnerPosSave" + spinners[i].GetComponent<Spinner>().spinnerNumber, 99);
                        menu.Good_UI_SpinnerNum();
                    }

                    break;
                }
            }
        }
        else
        {
            menu.NoticePopUp(5);
        }
    }

    /// <summary>
    /// Creates 21 inactive enemies parked at (0, 106.15, 106.15), one for each enemyType slot.
    /// </summary>
    private void EnemySpinnerSet()
    {
        enemySpinners = new List<GameObject>();
        for (int i = 0; i < 21; i++)
        {
            GameObject objPool;
            objPool = Instantiate(enemySpinner_Spain);
            objPool.transform.position = new Vector3(0, 106.15f, 106.15f);
            objPool.transform.parent = enemyObjParent.transform;
            objPool.transform.name = "Enemy " + i;
            enemySpinners.Add(objPool);
            objPool.SetActive(false);
        }
    }

    /// <summary>
    /// Loads the current stage's enemy count and its 21 type slots from the table, using stageNum -
    /// 1 as a zero-based row so that stage 1 reads row 0. It then starts the spawn chain.
    /// </summary>
    public void EnemyData()
    {
        enemySpinner_StageNum = AdjustDataMng.Instance.EnemyCount(menu.stageNum - 1);
        enemySpinner_StageNumTemp = enemySpinner_StageNum;
        enemyType[0] = AdjustDataMng.Instance.EnemySlot01(menu.stageNum - 1);
        enemyType[1] = AdjustDataMng.Instance.EnemySlot02(menu.stageNum - 1);
        enemyType[2] = AdjustDataMng.Instance.EnemySlot03(menu.stageNum - 1);
        enemyType[3] = AdjustDataMng.Instance.EnemySlot04(menu.stageNum - 1);
        enemyType[4] = AdjustDataMng.Instance.EnemySlot05(menu.stageNum - 1);
        enemyType[5] = AdjustDataMng.Instance.EnemySlot06(menu.stageNum - 1);
        enemyType[6] = AdjustDataMng.Instance.EnemySlot07(menu.stageNum - 1);
        enemyType[7] = AdjustDataMng.Instance.EnemySlot08(menu.stageNum - 1);
        enemyType[8] = AdjustDataMng.Instance.EnemySlot09(menu.stageNum - 1);
        enemyType[9] = AdjustDataMng.Instance.EnemySlot10(menu.stageNum - 1);
        enemyType[10] = AdjustDataMng.Instance.EnemySlot11(menu.stageNum - 1);
        enemyType[11] = AdjustDataMng.Instance.EnemySlot12(menu.stageNum - 1);
        enemyType[12] = AdjustDataMng.Instance.EnemySlot13(menu.stageNum - 1);
        enemyType[13] = AdjustDataMng.Instance.EnemySlot14(menu.stageNum - 1);
        enemyType[14] = AdjustDataMng.Instance.EnemySlot15(menu.stageNum - 1);
        enemyType[15] = AdjustDataMng.Instance.EnemySlot16(menu.stageNum - 1);
        enemyType[16] = AdjustDataMng.Instance.EnemySlot17(menu.stageNum - 1);
        enemyType[17] = AdjustDataMng.Instance.EnemySlot18(menu.stageNum - 1);
        enemyType[18] = AdjustDataMng.Instance.EnemySlot19(menu.stageNum - 1);
        enemyType[19] = AdjustDataMng.Instance.EnemySlot20(menu.stageNum - 1);
        enemyType[20] = AdjustDataMng.Instance.EnemySlot21(menu.stageNum - 1);

        EnemySpinnerPop();
    }

    /// <summary>
    /// Spawns the first inactive enemy among the first enemySpinner_StageNumTemp entries.
    /// EnemyHpGagePop then gives it a gauge and PopDelay calls back here, so one call spawns the
    /// whole wave before returning, with recursion as deep as the stage count. A count of 0 spawns
    /// nothing.
    /// </summary>
    public void EnemySpinnerPop()
    {
        for (int i = 0; i < enemySpinner_StageNumTemp; i++)
        {
            if (enemySpinners[i].activeSelf == false)
            {
                // Records the highest enemy type met so far.
                if (enemyType[i] >= PlayerPrefs.GetInt("Enemy_CheckMaxNum"))
                {
                    PlayerPrefs.SetInt("Enemy_CheckMaxNum", enemyType[i]);
                    PlayerPrefs.Save();
                }

                enemySpinners[i].GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "idle_" + enemyType[i], true);
                Vector3 spawnPos = enemySpinners[i].transform.position;
                spawnPos.Set(Random.Range(-2.5f, 2.5f), Random.Range(101, 104), 0);
                enemySpinners[i].SetActive(true);
                enemySpinners[i].GetComponent<CircleCollider2D>().enabled = true;
                // HP is cut by enemyHpDown percent, so a base of 200 with 15 gives 200 - 30 = 170.
                // EnemyHpGagePop computes the same value again for the gauge.
                float hpReduction = AdjustDataMng.Instance.EnemyHp(enemyType[i]) * (enemyHpDown * 0.01f);
                enemySpinners[i].GetComponent<Battle>().enemyHp = AdjustDataMng.Instance.EnemyHp(enemyType[i]) - hpReduction;
                enemySpinners[i].GetComponent<Battle>().enemyCoin = AdjustDataMng.Instance.EnemyCoin(enemyType[i]);
                enemySpinners[i].GetComponent<Battle>().creatPos = spawnPos;
                enemySpinners[i].GetComponent<Battle>().EnemyOn();
                EnemyHpGagePop();
                break;
            }
        }
    }

    /// <summary>
    /// Counts each spawned enemy and spawns the next one until the count equals the stage total. On
    /// the last enemy it resets the count to 0, restarts Menu's AutoBattle coroutine with an empty
    /// bar when auto battle is on, and calls BattleSpinnerSet. If no free enemy or gauge is found,
    /// the chain stops early and the count stays short.
    /// </summary>
    public void PopDelay()
    {
        enemyNum++;
        if (enemyNum != enemySpinner_StageNumTemp)
        {
            EnemySpinnerPop();
        }
        else
        {
            enemyNum = 0;

            if (menu.autoBattle == true)
            {
                menu.StopCoroutine("AutoBattle");
                menu.StartCoroutine("AutoBattle");
                autoBattle_GetBar.fillAmount = 0;
                autoBattle_Time = 0;
            }

            menu.BattleSpinnerSet();
        }
    }

    /// <summary>
    /// 21 gauges, one per enemy slot, so index i of both pools can be paired.
    /// </summary>
    private void EnemyHpGageSet()
    {
        enemyHpGages = new List<GameObject>();
        for (int i = 0; i < 21; i++)
        {
            GameObject objPool;
            objPool = Instantiate(enemyHpGage);
            objPool.transform.position = new Vector3(0, 0, 0);
            objPool.transform.parent = enemyObjParent_HpGage.transform;
            enemyHpGages.Add(objPool);
            objPool.SetActive(false);
        }
    }

    /// <summary>
    /// Takes the first inactive gauge and ties it to the enemy at the same index, which relies on
    /// gauges and enemies being freed together. It sets both current and starting HP to the reduced
    /// value before resetting the bar, then continues the chain through PopDelay.
    /// </summary>
    public void EnemyHpGagePop()
    {
        for (int i = 0; i < enemySpinner_StageNumTemp; i++)
        {
            if (enemyHpGages[i].activeSelf == false)
            {
                enemyHpGages[i].SetActive(true);
                float hpReduction = AdjustDataMng.Instance.EnemyHp(enemyType[i]) * (enemyHpDown * 0.01f);
                enemyHpGages[i].GetComponent<EnemyHpGage>().enemyPatner = enemySpinners[i];
                enemyHpGages[i].GetComponent<EnemyHpGage>().enemyHpNum = AdjustDataMng.Instance.EnemyHp(enemyType[i]) - hpReduction;
                enemyHpGages[i].GetComponent<EnemyHpGage>().enemyHpNumTemp = AdjustDataMng.Instance.EnemyHp(enemyType[i]) - hpReduction;
                enemyHpGages[i].GetComponent<EnemyHpGage>().EnemyHpBarReset();
                enemySpinners[i].GetComponent<Battle>().thisHpGage = enemyHpGages[i];
                PopDelay();
                break;
            }
        }
    }

    private void EnemyDamageTextSet()
    {
        enemyDamageEfcs = new List<GameObject>();
        for (int i = 0; i < 48; i++)
        {
            GameObject objPool;
            objPool = Instantiate(enemyDamageText);
            objPool.transform.position = new Vector3(0, 0, 0);
            objPool.transform.parent = enemyObjParent_HpGage.transform;
            enemyDamageEfcs.Add(objPool);
            objPool.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the first free damage text among the first bookEnemy.Length entries. When all of them
    /// are showing, the hit gets no text.
    /// </summary>
    public void EnemyDamageTextPop(GameObject enemyValue, float enemyDamageValue, bool criOnValue)
    {
        for (int i = 0; i < bookEnemy.Length; i++)
        {
            if (enemyDamageEfcs[i].activeSelf == false)
            {
                enemyDamageEfcs[i].SetActive(true);
                enemyDamageEfcs[i].GetComponent<EnemyDamageText>().enemyPatner = enemyValue;
                enemyDamageEfcs[i].GetComponent<EnemyDamageText>().DamageInput(enemyDamageValue, criOnValue);
                enemyDamageEfcs[i].GetComponent<EnemyDamageText>().StartCoroutine("TextScrollTime");
                break;
            }
        }
    }

    /// <summary>
    /// Hides the first bookEnemy.Length damage texts whether they are active or not.
    /// </summary>
    public void EnemyDamageTextReset()
    {
        for (int i = 0; i < bookEnemy.Length; i++)
        {
            enemyDamageEfcs[i].SetActive(false);
        }
    }

    private void BombEfcSet()
    {
        bombEfcs = new List<GameObject>();
        for (int i = 0; i < bookEnemy.Length; i++)
        {
            GameObject objPool;
            objPool = Instantiate(bombEfc);
            objPool.transform.position = new Vector3(0, 0, 0);
            objPool.transform.parent = enemyObjParent_BombEfc.transform;
            bombEfcs.Add(objPool);
            objPool.SetActive(false);
        }
    }

    /// <summary>
    /// Starts the SoundWait timer, then places the first free bomb effect and starts its WaitBomb
    /// coroutine. With no effect free, only the timer runs.
    /// </summary>
    public void BombEfcPop(Vector3 objPosValue)
    {
        StartCoroutine("SoundWait");

        for (int i = 0; i < bookEnemy.Length; i++)
        {
            if (bombEfcs[i].activeSelf == false)
            {
                bombEfcs[i].SetActive(true);
                bombEfcs[i].transform.position = objPosValue;
                bombEfcs[i].GetComponent<BombEffect>().StartCoroutine("WaitBomb");
                break;
            }
        }
    }

    /// <summary>
    /// Clears soundOn 0.3 s later. StopCoroutine with this name stops every SoundWait still waiting
    /// on this object, so after a burst of pops soundOn is cleared 0.3 s after the first one.
    /// </summary>
    IEnumerator SoundWait()
    {
        yield return new WaitForSeconds(0.3f);
        soundOn = false;
        StopCoroutine("SoundWait");
    }

    private void CoinEfcSet()
    {
        coinEfcs = new List<GameObject>();
        for (int i = 0; i < 10; i++)
        {
            GameObject objPool;
            objPool = Instantiate(coinEfc);
            objPool.transform.position = new Vector3(0, 0, 0);
            objPool.transform.parent = objParent_CoinEfc.transform;
            coinEfcs.Add(objPool);
            objPool.SetActive(false);
        }
    }

    /// <summary>
    /// A coinOkValue of 0 picks coin_2 while the coin-double UI is active and coin_1 otherwise, and
    /// any other value picks treasure. Fields and position are set before SetActive so the effect
    /// starts with them. With all 10 effects in use, the coin effect is skipped.
    /// </summary>
    public void CoinEfcPop(Vector3 enemyPosValue, int enemyCoinValue, int coinOkValue)
    {
        for (int i = 0; i < 10; i++)
        {
            if (coinEfcs[i].activeSelf == false)
            {
                if (coinOkValue == 0 && menu.ui_Middle_CoinDouble.activeSelf)
                {
                    coinEfcs[i].GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "coin_2", true);
                }
                else if (coinOkValue == 0 && menu.ui_Middle_CoinDouble.activeSelf == false)
                {
                    coinEfcs[i].GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "coin_1", true);
                }
                else
                {
                    coinEfcs[i].GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "treasure", true);
                }
                coinEfcs[i].GetComponent<CoinEffect>().coinEfcGo = true;
                coinEfcs[i].GetComponent<CoinEffect>().goodNum = enemyCoinValue;
                coinEfcs[i].transform.position = enemyPosValue;
                coinEfcs[i].SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// Hides every coin effect that is currently active.
    /// </summary>
    public void CoinEfcOff()
    {
        for (int i = 0; i < 10; i++)
        {
            if (coinEfcs[i].activeSelf == true)
            {
                coinEfcs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Creates one mix effect per bookSpinner slot.
    /// </summary>
    private void MixEfcSet()
    {
        mixEfcs = new List<GameObject>();
        for (int i = 0; i < bookSpinner.Length; i++)
        {
            GameObject objPool;
            objPool = Instantiate(mixEfc);
            objPool.transform.position = new Vector3(0, 0, 0);
            objPool.transform.parent = enemyObjParent_MixEfc.transform;
            mixEfcs.Add(objPool);
            objPool.SetActive(false);
        }
    }

    /// <summary>
    /// A modeValue of 0 runs WaitMix and any other value runs WaitMix2. The sound timer starts even
    /// when no effect is free.
    /// </summary>
    public void MixEfcPop(Vector3 objPosValue, int modeValue)
    {
        StartCoroutine("SoundWait");

        for (int i = 0; i < bookSpinner.Length; i++)
        {
            if (mixEfcs[i].activeSelf == false)
            {
                mixEfcs[i].SetActive(true);
                mixEfcs[i].transform.position = objPosValue;
                if (modeValue == 0)
                {
                    mixEfcs[i].GetComponent<MixEffect>().StartCoroutine("WaitMix");
                }
                else
                {
                    mixEfcs[i].GetComponent<MixEffect>().StartCoroutine("WaitMix2");
                }
                break;
            }
        }
    }
}
