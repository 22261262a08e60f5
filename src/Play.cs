/*
 * Runs the coin-earning spin minigame and the per-mode setup around it. The player swipes a
 * spinner, and each swipe adds signed speed. A decay coroutine winds that speed down, and Update
 * turns it into rotation, sound pitch, score and level progress. A round begins on the first touch
 * after StartBtn enables control; TimeLimited then counts ten seconds down, and the round ends in
 * ResultScene, either directly when time runs out with the spinner already still, or through
 * SpinnerStop once it settles. ResultScene hands the score to GetCoinEnd, which pays out coins
 * with bonuses and opens the result popup, and End closes it for another round. Coroutines are
 * started and stopped by string name, and the coin and diamond helpers save totals to PlayerPrefs
 * before animating the counter.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Play : MonoBehaviour
{
    public Menu menu;
    public ObjPool objPool;

    //게임 UI
    public GameObject spinner_Coinjob;
    public GameObject startBtn;
    public GameObject finger;
    public GameObject reStart;    
    public GameObject end;    
    public RotateCheck rotateCheck;    
    public SkeletonGraphic spinnerAni;
    public Image introPage;
    public Image titleImg;
    public Text modeName;
    public Text gameName;
    public Text companyName;
    public Text warningMsg;
    public Image levelGage;
    public Image levelGageBar;
    public Image levelBar;
    public Text timeMeter;
    public Text speedMeter;
    public Text scoreMeter;
    public Text highScoreMeter;
    public Text rotateMeter;
    public Text levelMeter;
    public Text levelCoinBonus_NoticeText;
    public bool coinDouble;
    private float plusSpeedNum;
    /// <summary>
    /// Current z angle in degrees applied to spinner_Coinjob; it accumulates each frame without
    /// wrapping.
    /// </summary>
    public float rotation;
    /// <summary>
    /// Signed spin speed: swipes add to it, SpeedDown and SpinnerStop pull it toward zero, and
    /// onSwipeDetected clamps it to plus or minus menu.spinnerMaximumSpeed.
    /// </summary>
    public float rotationPlus;
    private bool isInputBlocked = false;
    /// <summary>
    /// Switched on by StartBtn and off when the countdown ends or Main resets the coin job; Update
    /// ignores touches while it is false.
    /// </summary>
    private bool control;
    private bool left;
    /// <summary>
    /// Set when a touch ends so checkSwipe rejects a second evaluation until the next touch begins.
    /// </summary>
    private bool swiped;
    private int modeNum;
    private int levelNum;
    /// <summary>
    /// 0 while idle, 1 once the first touch of a round has started the countdown; SpinnerSound
    /// keeps playing until this and rotationPlus are both 0.
    /// </summary>
    public int flowNum;    
    /// <summary>
    /// Seconds left in the round, starting at 10; SpeedDown only lets the spinner come to rest once
    /// this has fallen below 10.
    /// </summary>
    private float timeLimited;
    private float speed;
    public float timer;
    private float minSwipeDist;
    /// <summary>
    /// Holds timer at touch-down, then is overwritten with the scaled touch duration that divides
    /// the swipe distance.
    /// </summary>
    private float saveTime;
    public float totalScoreNum;
    private float scoreNum;
    /// <summary>
    /// Score at the last meter refresh, so the meter and coin effect update only after 10 more
    /// points, or 20 with coinDouble.
    /// </summary>
    private float scoreNumTemp;
    private float highScoreNum;
    private float speedNum;
    /// <summary>
    /// Accumulates capped speed each frame; multiplied by 0.000007 it becomes the level bar fill.
    /// </summary>
    private float levelBarNum;
    private float pitchNum;
    private float volumeNum;
    private Vector2 touchDownPos;
    private Vector2 screenSize;
    private Vector2 swipeDirection;

    private void Awake()
    {        
        screenSize = new Vector2(Screen.width, Screen.height);
        // The swipe threshold is a fourteenth of the longer screen side, e.g. 1920 by 1080 gives
        // about 137 pixels.
        minSwipeDist = Mathf.Max(screenSize.x, screenSize.y) / 14;
    }

    public void IntroOut()
    {
        // GameObject.Find only returns active objects, so this runs while the start button is
        // still shown; GameStart hides it after the fade.
        GameObject.Find("StartButton").GetComponent<Button>().enabled = false;
        GameObject.Find("StartButton").transform.Find("Text").gameObject.SetActive(false);
        StartCoroutine("GameStart");
        objPool.magnet_ChargeTime = PlayerPrefs.GetFloat("MagnetChargeTime", 0);
        objPool.MagnetUI();        
    }

    public void Start()
    {
        //게임 초기 기본 세팅 시작
        levelNum = PlayerPrefs.GetInt("Level", 1);
        levelMeter.text = "LV." + levelNum.ToString();
        highScoreNum = PlayerPrefs.GetFloat("HighScore", 0);
        highScoreMeter.text = highScoreNum.ToString("N0");

        // Every round lasts ten seconds; Main restores the same value.
        timeLimited = 10;
        timeMeter.text = timeLimited.ToString("N1");

        menu.tutoNum = PlayerPrefs.GetInt("TutorialNum", 0);

        // Whether spinners are already placed decides which tutorial state to enter.
        GameObject[] playSpinner = GameObject.FindGameObjectsWithTag("Spinner");
        // Tutorial 0 with no spinners starts from the beginning; with spinners present it jumps to
        // step 12 and saves that; any value up to 2 moves placed spinners to the origin, hides
        // them and restarts at 0; later steps simply resume.
        if (menu.tutoNum == 0 && playSpinner.Length == 0)
            menu.TutorialOn();
        else if (menu.tutoNum == 0 && playSpinner.Length > 0)
        {
            menu.tutoNum = 12;
            PlayerPrefs.SetInt("TutorialNum", menu.tutoNum);
            PlayerPrefs.Save();
            menu.TutorialOn();
        }
        else if (menu.tutoNum <= 2)
        {
            foreach (GameObject spinner in playSpinner)
            {
                spinner.transform.position = new Vector3(0, 0, 0);
                spinner.SetActive(false);
            }
            // The placed-spinner counter is cleared and saved so it matches the spinners just
            // deactivated.
            menu.spinner_NowNum = 0;
            menu.spinner_Text_NowNum.text = menu.spinner_NowNum + " / " + menu.spinner_MaxNum.ToString();
            PlayerPrefs.SetInt("SpinnerNowNum", menu.spinner_NowNum);
            PlayerPrefs.Save();

            menu.tutoNum = 0;
            PlayerPrefs.SetInt("TutorialNum", menu.tutoNum);
            PlayerPrefs.Save();   
            menu.TutorialOn();
        }
        else//(menu.tutoNum > 2)
            menu.TutorialOn();

    }

    public void StartBtn()
    {
         SoundMgr.inst.ShotSound(0);

        // Order matters: Main sets control to false for the coin job, so control is switched on
        // only after it returns.
        Main();
        finger.SetActive(true);
        control = true;
        startBtn.SetActive(false);
        if (menu.tutoNum == 4)
        {
            menu.tutoSpain.gameObject.SetActive(false);
        }
        
    }

    public void CoinJob_Reset()
    {
        startBtn.SetActive(true);
    }

    IEnumerator GameStart()
    {
        // After half a second, alpha drops by 0.02 per frame from 1, about fifty frames, before
        // each intro element is hidden.
        yield return new WaitForSeconds(0.5f);
        for(float i = 1; i >= 0; i -= 0.02f)
        {
            spinnerAni.color = new Color(spinnerAni.color.r, spinnerAni.color.g, spinnerAni.color.b, i);
            introPage.color = new Color(introPage.color.r, introPage.color.g, introPage.color.b, i);
            warningMsg.color = new Color(warningMsg.color.r, warningMsg.color.g, warningMsg.color.b, i);
            titleImg.color = new Color(titleImg.color.r, titleImg.color.g, titleImg.color.b, i);
            yield return 0;
        }
        spinnerAni.gameObject.SetActive(false);
        introPage.gameObject.SetActive(false);
        warningMsg.gameObject.SetActive(false);
        titleImg.gameObject.SetActive(false);
        // Found by name while still active; once deactivated it can no longer be found this way.
        GameObject.Find("StartButton").SetActive(false);
        menu.coin_Text_NowNum.gameObject.SetActive(true);
    }

    public void Main()
    {
        //코인벌기
        if (menu.gameScene == 2)
        {
            // Stopping by name ends a countdown and decay left over from a previous round before
            // their values are reset.
            StopCoroutine("TimeLimited");
            StopCoroutine("SpeedDown");
            rotationPlus = 0;
            flowNum = 0;
            rotation = 0;
            scoreNum = 0;
            scoreNumTemp = 0;
            scoreMeter.text = scoreNum.ToString();
            timeLimited = 10;
            timeMeter.text = timeLimited.ToString("N1");            
            // rotateNum starts at -1 so RotateCheck's first trigger shows 0.
            rotateCheck.rotateNum = -1;
            rotateMeter.text = "0";
            control=false;
        }
        //배틀
        else if (menu.gameScene == 3)
        {
            if (menu.autoBattle)
                menu.AutoBattleBtn(1);

            menu.battleTimeText.text = timer.ToString("N2");
            menu.battleCoinText.text = menu.battleCoinNum.ToString();
            menu.battleDestroyText.text = menu.battleDestroyNum.ToString();
            objPool.enemyNum = 0;
            // Spinners tagged DeadSpinner in a previous battle are retagged Spinner, so tag
            // searches for Spinner find them again.
            GameObject[] deadSpinners = GameObject.FindGameObjectsWithTag("DeadSpinner");
            foreach (GameObject deadSpinner in deadSpinners)
            {
                deadSpinner.tag = "Spinner";
            }
        }
        //무한모드
        else if (menu.gameScene == 5)
        {
            menu.Mode_End();
        }
        //시간제한모드
        else if (menu.gameScene == 6)
        {
            menu.Mode_End();
        }

        // Every branch, including a gameScene matching none of them, ends with normal time speed.
        Time.timeScale = 1;
    }

    IEnumerator TimeLimited()
    {
        finger.SetActive(false);
        while (true)
        {
            // From 10, steps of 0.1 every 0.1 s take roughly ten seconds to go below zero.
            yield return new WaitForSeconds(0.1f);
            timeLimited -= 0.1f;
            timeMeter.text = timeLimited.ToString("N1");
            // If the spinner is already still, results open now; otherwise SpinnerStop opens them
            // when it settles, since timeLimited is then below 0.
            if (timeLimited < 0)
            {
                control = false;
                flowNum = 0;                
                if (rotationPlus == 0)
                    ResultScene();
                                
                StopCoroutine("TimeLimited");
                break;
            }
        }
    }

    IEnumerator AutoGetCoin(int coinValue)
    {        
        // coinDouble doubles the amount before it is saved, e.g. 40 becomes 80.
        if (coinDouble)
            coinValue += coinValue;

        // The total is saved immediately; the loop below only animates the on-screen counter up
        // from the old value.
        long CalculationNum_Coin = menu.coin_NowNum;
        long CalculationNum_CoinTemp = CalculationNum_Coin;
        CalculationNum_CoinTemp += coinValue;
        menu.coin_NowNum += coinValue;
        PlayerPrefs.SetFloat("CoinNowNum", menu.coin_NowNum);
        PlayerPrefs.Save();

        if (coinValue > 0)
        {            
            // The step size grows with the amount, so larger payouts finish in a similar number of
            // ticks. For example, 130 coins use steps of 12: after eleven ticks the counter
            // overshoots to 132 before being set to the exact total.
            int minusNum = 0;
            if (coinValue < 100)
                minusNum = 5;
            else if (coinValue < 250)
                minusNum = 12;
            else if (coinValue < 500)
                minusNum = 25;
            else if (coinValue < 1000)
                minusNum = 50;
            else if (coinValue < 2500)
                minusNum = 120;
            else if (coinValue < 5000)
                minusNum = 250;
            else minusNum = 500;

            while (true)
            {
                CalculationNum_Coin += minusNum;
                menu.coin_Text_NowNum.text = CalculationNum_Coin.ToString();
                coinValue -= minusNum;
                if (coinValue < 1)
                {
                    menu.coin_Text_NowNum.text = CalculationNum_CoinTemp.ToString();
                    break;
                }
                yield return new WaitForSeconds(0.01f);
            }
        }
    }

    IEnumerator GetDiamond_OnlyBox(int diamondValue)
    {
        // diamond_NowNum is left unchanged; the counter starts one below it and rises by one per
        // tick, so it ends at diamond_NowNum - 1 + diamondValue.
        long CalculationNum_Diamond = menu.diamond_NowNum-1;

        PlayerPrefs.SetFloat("DiamondNowNum", menu.diamond_NowNum);
        PlayerPrefs.Save();

        if (diamondValue > 0)
        {
            SoundMgr.inst.ShotSound(5);
            while (true)
            {
                CalculationNum_Diamond += 1;
                menu.diamond_Text_NowNum.text = CalculationNum_Diamond.ToString();
                diamondValue--;
                if (diamondValue < 1)
                {
                    break;
                }
                yield return new WaitForSeconds(0.01f);
            }
        }
    }

    IEnumerator GetDiamond(int diamondValue)
    {
        // Unlike GetDiamond_OnlyBox, this adds to the stored total, then counts the display up one
        // per tick, e.g. 3 diamonds take three ticks.
        long CalculationNum_Diamond = menu.diamond_NowNum;        
        menu.diamond_NowNum += diamondValue;

        PlayerPrefs.SetFloat("DiamondNowNum", menu.diamond_NowNum);
        PlayerPrefs.Save();

        if (diamondValue > 0)
        {
            SoundMgr.inst.ShotSound(5);
            while (true)
            {
                CalculationNum_Diamond += 1;
                menu.diamond_Text_NowNum.text = CalculationNum_Diamond.ToString();
                diamondValue--;
                if (diamondValue < 1)
                {
                    break;
                }
                yield return new WaitForSeconds(0.01f);
            }
        }
    }

    /// <summary>
    /// Same payout and animation as AutoGetCoin, but plays the pickup sound when the amount is
    /// positive.
    /// </summary>
    IEnumerator GetCoin(int coinValue)
    {
        if (coinDouble)
            coinValue += coinValue;

        long CalculationNum_Coin = menu.coin_NowNum;
        long CalculationNum_CoinTemp = CalculationNum_Coin;
        CalculationNum_CoinTemp += coinValue;
        menu.coin_NowNum += coinValue;
        PlayerPrefs.SetFloat("CoinNowNum", menu.coin_NowNum);
        PlayerPrefs.Save();

        if (coinValue > 0)
        {
            SoundMgr.inst.ShotSound(5);
            int minusNum = 0;
            if (coinValue < 100)
                minusNum = 5;
            else if (coinValue < 250)
                minusNum = 12;
            else if (coinValue < 500)
                minusNum = 25;
            else if (coinValue < 1000)
                minusNum = 50;
            else if (coinValue < 2500)
                minusNum = 120;
            else if (coinValue < 5000)
                minusNum = 250;
            else minusNum = 500;

            while (true)
            {
                CalculationNum_Coin += minusNum;
                menu.coin_Text_NowNum.text = CalculationNum_Coin.ToString();
                coinValue -= minusNum;
                if (coinValue < 1)
                {
                    menu.coin_Text_NowNum.text = CalculationNum_CoinTemp.ToString();
                    break;
                }
                yield return new WaitForSeconds(0.01f);
            }
        }
    }

    IEnumerator GetCoinEnd(float scoreValue)
    {
        // The payout adds ten coins per level plus a percentage bonus from objPool.plusScoreNum:
        // score 200 at level 3 with 50 gives 200 + 30 + 100 = 330.
        scoreValue = scoreValue + (levelNum * 10) + (scoreValue * (objPool.plusScoreNum * 0.01f));

        long CalculationNum_CoinEnd = menu.coin_NowNum;
        long CalculationNum_CoinEnd_Temp = CalculationNum_CoinEnd;
        CalculationNum_CoinEnd_Temp += (long)scoreValue;
        // Only the whole part is saved; the cast drops the fraction.
        menu.coin_NowNum += (long)scoreValue;
        PlayerPrefs.SetFloat("CoinNowNum", menu.coin_NowNum);
        PlayerPrefs.Save();

        rotateCheck.rotateNum = 0;
        SoundMgr.inst.ShotSound(5);
        // A payout of 1 or less skips the animation, so the result popup is not opened.
        if (scoreValue > 1)
        {
            // These steps are larger than in GetCoin. For example, 330 uses steps of 50: the meter
            // counts 280, 230 down to 30, then the next step goes negative and both counters jump
            // to their final values.
            int minusNum = 0;
            if (scoreValue < 100)
                minusNum = 5;
            else if (scoreValue < 250)
                minusNum = 25;
            else if (scoreValue < 500)
                minusNum = 50;
            else if (scoreValue < 1000)
                minusNum = 100;
            else if (scoreValue < 2500)
                minusNum = 250;
            else if (scoreValue < 5000)
                minusNum = 500;
            else minusNum = 1000;

            while (true)
            {
                scoreValue -= minusNum;
                if (scoreValue >= 0)
                {
                    scoreMeter.text = scoreValue.ToString("N0");
                    CalculationNum_CoinEnd += minusNum;
                    menu.coin_Text_NowNum.text = CalculationNum_CoinEnd.ToString();
                }
                else
                {
                    scoreMeter.text = "0";
                    menu.coin_Text_NowNum.text = CalculationNum_CoinEnd_Temp.ToString();
                }

                // The breakdown reads the scoreNum field rather than the reduced parameter;
                // ResultScene leaves that field intact until this point.
                if (scoreValue < 1)
                {
                    menu.spinCoinText.text = scoreNum.ToString("N0");                                        
                    menu.relicsBonusText.text = (scoreNum * (objPool.plusScoreNum * 0.01f)).ToString("N0");
                    menu.levelBonusText.text = (levelNum * 10).ToString();
                    menu.totalCoinsText.text = ((long)(scoreNum + (levelNum*10) + (scoreNum * (objPool.plusScoreNum * 0.01f)))).ToString("N0");
                    totalScoreNum = (scoreNum + (levelNum * 10) + (scoreNum * (objPool.plusScoreNum * 0.01f)));
                    // Clearing here keeps the next round from starting with the old score.
                    scoreNum = 0;


                    SoundMgr.inst.ShotSound(0);
                    menu.resultUI.SetActive(true);
                    // Only the coin-job panel is shown, and every other result panel is hidden.
                    menu.resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(true);
                    menu.resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
                    menu.resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
                    menu.resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
                    menu.resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
                    menu.resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
                    menu.resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
                    if (menu.tutoNum == 12)
                    {
                        menu.AdsDoubleCoinGO();
                    }
                    if (menu.tutoNum == 4)
                    {
                        menu.tutoSpainBase.gameObject.SetActive(false);
                        menu.tutoText.text = string.Empty;
                    }

                    break;
                }
                yield return new WaitForSeconds(0.01f);                
            }            
        }
    }


    IEnumerator SpinnerSound()
    {
        while (true)
        {
            SoundMgr_Spinner.inst.ShotSound_Spinner(0);
            // Plays at least once, then every 0.11 s until the round is over and the spinner has
            // stopped.
            if (flowNum == 0 & rotationPlus == 0)
            {
                break;
            }
            yield return new WaitForSeconds(0.11f);
        }
    }

    IEnumerator BonusCoinText()
    {        
        levelCoinBonus_NoticeText.gameObject.SetActive(true);

        // Moves the notice up 1.5 units every 0.05 s; on the 28th tick it returns to its start
        // position and hides, so one rise takes about 1.4 s.
        int bonusCoinTextPosNum = 0;
        Vector3 bonusCoinTextPos = levelCoinBonus_NoticeText.transform.position;
        Vector3 bonusCoinTextPosTemp = bonusCoinTextPos;
        while (true)
        {
            bonusCoinTextPosNum++;
            bonusCoinTextPos.y += 1.5f;
            levelCoinBonus_NoticeText.transform.position = bonusCoinTextPos;

            if (bonusCoinTextPosNum > 27)
            {
                levelCoinBonus_NoticeText.transform.position = bonusCoinTextPosTemp;
                levelCoinBonus_NoticeText.gameObject.SetActive(false);
                break;
            }
            yield return new WaitForSeconds(0.05f);
        }
    }

    private void Update()
    {
        //코인벌기
        if (menu.gameScene == 2)
        {
            timer += Time.deltaTime;

            if (!left)
            {
                // Scaling by deltaTime times 50 ties turning to time rather than frames: at 60 fps
                // a speed of 60 turns 50 degrees per frame.
                rotation += rotationPlus * (Time.deltaTime * 50);
            }
            else
            {
                rotation -= rotationPlus * (Time.deltaTime * 50);
            }
            spinner_Coinjob.transform.rotation = Quaternion.Euler(spinner_Coinjob.transform.rotation.x, spinner_Coinjob.transform.rotation.y, rotation);

            //피치와 볼륨 조정
            pitchNum = (0.6f + (rotationPlus * 0.005f));
            volumeNum = 1 - (1 - (rotationPlus * 0.005f));
            SoundMgr_Spinner.inst.GetComponent<AudioSource>().pitch = pitchNum;
            SoundMgr_Spinner.inst.GetComponent<AudioSource>().volume = volumeNum;
            

            // While the pause UI is shown, speed, score and level progress stop accumulating,
            // though rotation above still advances.
            if (menu.ui_Pause.activeSelf == false)
            {
                //속도보여주기
                speedNum = rotationPlus;
                speedNum = Mathf.Abs(speedNum);
                plusSpeedNum = speedNum;
                // Level progress is capped at 150 per frame, while speedNum itself stays uncapped
                // for scoring.
                if (plusSpeedNum > 150)
                    plusSpeedNum = 150;
                
                levelBarNum += plusSpeedNum;


                // Score accrues per frame only above a speed of 1: speed 150 adds 0.5 per frame,
                // or 1.0 with coinDouble.
                if (rotationPlus > 1 | rotationPlus < -1)
                {
                    if (!coinDouble)
                        scoreNum = scoreNum + ((speedNum / 3000) * 10);
                    else
                        scoreNum = scoreNum + ((speedNum / 1500) * 10);
                }
                speedMeter.text = speedNum.ToString("N0") + " /" + AdjustDataMng.Instance.UIName(18);

                // The bar fills when levelBarNum reaches about 142,857, roughly 950 frames at the
                // 150 cap; levels stop rising at 1000.
                if (levelBar.fillAmount < 1 & levelNum < 1000)
                {
                    levelBar.fillAmount = (levelBarNum * 0.000007f);
                }
                else if (levelNum < 1000)
                {                    
                    SoundMgr.inst.ShotSound(4);                    
                    StartCoroutine("BonusCoinText");                                        
                    levelNum++;
                    levelMeter.text = "LV." + levelNum.ToString();                    
                    PlayerPrefs.SetInt("Level", levelNum);
                    PlayerPrefs.Save();
                    levelBar.fillAmount = 0;
                    levelBarNum = 0;
                    menu.clearEffect.gameObject.SetActive(true);
                    menu.clearEffect.transform.position = levelMeter.transform.position;
                    menu.clearEffect.AnimationState.SetAnimation(0, "idle", false);
                }                
            }

            //scoreMeter 업그레이드이펙트            
            if (scoreNum > (scoreNumTemp + 10) && !coinDouble)
            {
                scoreMeter.text = scoreNum.ToString("N0");
                scoreNumTemp = scoreNum;         
                objPool.CoinEfcPop(transform.position, 0, 0);
            }
            else if (scoreNum > (scoreNumTemp + 20) && coinDouble)
            {
                scoreMeter.text = scoreNum.ToString("N0");
                scoreNumTemp = scoreNum;                
                objPool.CoinEfcPop(transform.position, 0, 0);
            }
            


            // Only the first touch is read, and only while control is on.
            if (Input.touches.Length > 0 && control == true)
            {
                Touch t = Input.GetTouch(0);
                                
                if (t.phase == TouchPhase.Began)
                {
                    // The first touch of a round starts the countdown and spin sound and adds one
                    // play to each achievement tier, saved at once.
                    if (flowNum == 0)
                    {
                        flowNum = 1;
                        StartCoroutine("TimeLimited");
                        StartCoroutine("SpinnerSound");
                        objPool.Achievements_CoinjobPlay_Easy++;
                        objPool.Achievements_CoinjobPlay_Normal++;
                        objPool.Achievements_CoinjobPlay_Hard++;
                        PlayerPrefs.SetInt("Achievements_CoinjobPlay_Easy", objPool.Achievements_CoinjobPlay_Easy);
                        PlayerPrefs.SetInt("Achievements_CoinjobPlay_Normal", objPool.Achievements_CoinjobPlay_Normal);
                        PlayerPrefs.SetInt("Achievements_CoinjobPlay_Hard", objPool.Achievements_CoinjobPlay_Hard);
                        PlayerPrefs.Save();
                    }
                    // Each new touch clears the swipe flag and records its start position and
                    // time.
                    touchDownPos = new Vector2(t.position.x, t.position.y);
                    swiped = false;
                    saveTime = timer;
                }
                else if (t.phase == TouchPhase.Ended)
                {
                    Vector2 currentPos = new Vector2(t.position.x, t.position.y);
                    bool didSwipe = checkSwipe(touchDownPos, currentPos);
                    swipeDirection = (currentPos - touchDownPos).normalized;

                    // Speed uses the change in x plus y, so up and right swipes spin one way and
                    // down and left the other. For example, (100,200) to (400,500) in 0.2 s with
                    // acceleration 1 gives 600 / 0.2 = 3000, which is clamped later.
                    float currentPosSum = t.position.x + t.position.y;
                    float touchDownPosSum = (touchDownPos.x + touchDownPos.y);
                    saveTime = (timer - saveTime) * menu.spinnerAcceleration;
                    speed = (currentPosSum - touchDownPosSum) / saveTime;


                    if (didSwipe)
                    {
                        StopCoroutine("SpeedDown");
                        onSwipeDetected(swipeDirection);
                        
                    }
                    swiped = true;
                }
            }            
        }        
        
        //배틀
        else if (menu.gameScene == 3)
        {
            // Battle mode only advances the timer that Main writes to the battle time text.
            timer += Time.deltaTime;
        }
       
    }

    //스와이프
    private bool checkSwipe(Vector2 downPos, Vector2 currentPos)
    {
        // Each touch is evaluated once, and blockInput rejects swipes regardless of distance.
        if (swiped)
        {
            return false;
        }
        if (isInputBlocked)
        {
            return false;
        }

        float currentDist = (currentPos - downPos).magnitude;

        if (currentDist >= minSwipeDist)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private void onSwipeDetected(Vector2 swipeDirection)
    {
        // The single swipe is clamped first, then the accumulated speed, so both stay within plus
        // or minus spinnerMaximumSpeed; with a maximum of 150, rotationPlus 100 plus speed 3000
        // gives 150.
        if (speed < -menu.spinnerMaximumSpeed)
        {
            speed = -menu.spinnerMaximumSpeed;
        }
        else if (speed > menu.spinnerMaximumSpeed)
        {
            speed = menu.spinnerMaximumSpeed;
        }
        rotationPlus += speed;
        if (rotationPlus > menu.spinnerMaximumSpeed)
        {
            rotationPlus = menu.spinnerMaximumSpeed;
        }
        else if (rotationPlus <= -menu.spinnerMaximumSpeed)
        {
            rotationPlus = -menu.spinnerMaximumSpeed;
        }
        // Restarting SpeedDown lets decay run from the new speed with a single copy running.
        StopCoroutine("SpeedDown");
        StartCoroutine("SpeedDown");
    }

    public void blockInput()
    {
        isInputBlocked = true;
    }

    public void unBlockInput()
    {
        isInputBlocked = false;
    }

    //스피너 스피드 다운
    IEnumerator SpeedDown()
    {
        while (true)
        {
            float downSpeed;
            // Decay per tick grows with speed, from 0.3 below 50 to 1.8 at 150 or more;
            // WaitForSeconds(0.001f) resumes at most once per frame, so a step happens about every
            // frame.
            if (rotationPlus < 50 & rotationPlus > -50)
            {
                downSpeed = 0.3f;
            }
            else if (rotationPlus < 70 & rotationPlus > -70)
            {
                downSpeed = 0.6f;
            }
            else if (rotationPlus < 90 & rotationPlus > -90)
            {
                downSpeed = 0.9f;
            }
            else if (rotationPlus < 120 & rotationPlus > -120)
            {
                downSpeed = 1.2f;
            }
            else if (rotationPlus < 130 & rotationPlus > -130)
            {
                downSpeed = 1.4f;
            }
            else if (rotationPlus < 150 & rotationPlus > -150)
            {
                downSpeed = 1.6f;
            }
            else
            {
                downSpeed = 1.8f;
            }
            

            // The spinner is only handed to SpinnerStop once the countdown has begun; before that
            // the loop keeps stepping speed by the decay amount.
            if (rotationPlus < 0.3 & rotationPlus > -0.3 & timeLimited < 10)
            {
                StartCoroutine("SpinnerStop", rotationPlus);
                break;
            }
            else
            {
                if (rotationPlus >= 0)
                {
                    rotationPlus -= downSpeed;
                }
                else if (rotationPlus < 0)
                {
                    rotationPlus += downSpeed;
                }
            }            
            yield return new WaitForSeconds(0.001f);
        }
    }

    /// <summary>
    /// Gives a small back-swing: ten ticks of 0.15 push speed 1.5 toward and past zero, twenty
    /// ticks of 0.05 bring 1.0 back, then speed is set to 0. Starting from 0.2, speed goes to -1.3,
    /// then -0.3, then 0.
    /// </summary>
    IEnumerator SpinnerStop(float direction)
    {
        int outNum = 0;
        while (true)
        {
            outNum++;
            if (direction > 0)
                rotationPlus -= 0.15f;
            else
                rotationPlus += 0.15f;

            if (outNum == 10)
            {
                outNum = 0;               
                break;
            }
            yield return new WaitForSeconds(0.05f);
        }


        while (true)
        {
            outNum++;
            if (direction > 0)
                rotationPlus += 0.05f;
            else
                rotationPlus -= 0.05f;

            if (outNum == 20)
            {
                rotationPlus = 0;
                outNum = 0;
                // When time has already run out, results open a second later; Invoke finds
                // ResultScene by its name.
                if (timeLimited < 0)
                    Invoke("ResultScene", 1f);

                StopCoroutine("SpinnerStop");
                break;
            }
            yield return new WaitForSeconds(0.05f);            
        }        
    }

    //ResultScene으로 이동
    void ResultScene()
    {
        // Countdown and decay are stopped so neither changes time or speed during the payout.
        StopCoroutine("TimeLimited");
        StopCoroutine("SpeedDown");
        // The current score is passed by value, while GetCoinEnd still reads the scoreNum field
        // for its breakdown.
        StartCoroutine("GetCoinEnd", scoreNum);
        if (highScoreNum < scoreNum)
        {
            highScoreNum = scoreNum;
            highScoreMeter.text = highScoreNum.ToString("N0");
            PlayerPrefs.SetFloat("HighScore", highScoreNum);
            PlayerPrefs.Save();
        }
        rotationPlus = 0;        
        flowNum = 0;

    }

    public void End()
    {
        SoundMgr.inst.ShotSound(0);
        menu.resultUI.SetActive(false);
        startBtn.SetActive(true);
        if (menu.tutoNum == 4)
        {
            // Tutorial step 4 finishes here: the back button is re-enabled, and step 5 is saved
            // before the tutorial shows again.
            GameObject.Find("Fidge_Back").GetComponent<Button>().enabled = true;
            menu.tutoNum = 5;
            PlayerPrefs.SetInt("TutorialNum", menu.tutoNum);
            PlayerPrefs.Save();
            menu.UI_Clear_Back();
            menu.TutorialOn();
        }
    }       
}
