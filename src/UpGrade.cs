/*
 * Runs the game's upgrade shop. Awake builds fixed price tables, ShopUI_Check loads saved upgrade
 * levels from PlayerPrefs into arrays, and the Shop_*_Update methods redraw each panel from those
 * arrays and cache the current price of every slot. Each purchase handler compares coins or
 * diamonds on menu against that cached price, spends it, raises a level, pushes the stat change
 * into objPool, menu or play, redraws, and writes the level and stat back to PlayerPrefs. Two
 * coroutines run the ad-reward cooldowns and survive restarts through a saved start time and a
 * last-tick time. Relic boxes, achievement claims and cash-shop grants follow the same change,
 * redraw and save pattern.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using Spine;
using Spine.Unity;


/// <summary>
/// The level arrays are the live copy of the save, and the price arrays hold whatever the last
/// redraw computed. A handler that runs before its panel has been redrawn compares currency against
/// an old or zero price, so ShopUI_Check has to run before the shop is used.
/// </summary>
public class UpGrade : MonoBehaviour
{
    /// <summary>
    /// The cash-shop buttons pass a product number to pluginManager.Payment; granting the goods
    /// happens separately in BuyCash, which receives a product id string.
    /// </summary>
    public PluginManager pluginManager;
    public ObjPool      objPool;
    public Menu         menu;
    public Play         play;

    public GameObject   magnet;
    private int buyDiamondNum;

    /// <summary>
    /// Filled by Price_Type01 with 41 entries and indexed by the current level, so level 40 reads
    /// the last slot. It is typed long because the last entry, 21,674,721,800, is beyond the int
    /// range.
    /// </summary>
    public long[] price_Type01;
    /// <summary>
    /// Filled by Price_Type02: 10 up to 410 in steps of 10, 41 entries.
    /// </summary>
    public int[] price_Type02;
    /// <summary>
    /// Filled by Price_Type03: 1000 doubling up to 64000, 7 entries. Only assistant slots 8 and 9
    /// read it, at levels 0 to 5.
    /// </summary>
    public int[] price_Type03;
    /// <summary>
    /// Filled by Price_Type04: 100 up to 4100 in steps of 100, 41 entries. Only battle-up slot 10
    /// reads it.
    /// </summary>
    public int[] price_Type04;

    // ★어시스턴트
    public int[] assistant_Level_Num;
    /// <summary>
    /// Price per assistant slot as last set by Shop_Assistant_Update. A value of 0 marks a capped
    /// slot, and the purchase handlers compare currency against this cached value rather than
    /// recomputing it.
    /// </summary>
    public long[] assistant_Price_Num;
    /// <summary>
    /// Slot 0 carries the diamond-ad cooldown countdown written by DiamondAdsGO. Slots 1 to 9 carry
    /// the current and next effect of each upgrade.
    /// </summary>
    public Text[] assistant_Information_Text;
    public Text[] assistant_Lv_Text;
    public Text[] assistant_Price_Text;
    /// <summary>
    /// Button for the diamond ad reward. It is disabled and tinted dark red while the cooldown
    /// runs, and DiamondAdsGO restores it to white when the countdown reaches zero.
    /// </summary>
    public Button assistant_Bonus;

    // ★배틀업
    public int[] battleUp_Level_Num;
    /// <summary>
    /// Price per battle-up slot as set by Shop_BattleUp_Update. Slot 1 is a fixed 1000, and 0 marks
    /// a capped slot.
    /// </summary>
    public long[] battleUp_Price_Num;
    public Text[] battleUp_Information_Text;
    public Text[] battleUp_Lv_Text;
    public Text[] battleUp_Price_Text;
    /// <summary>
    /// Button for the coin-double ad reward. It is disabled during the coin-double countdown that
    /// CoinDoubleGO runs.
    /// </summary>
    public Button battleUp_Bonus;

    // ★스피너업그레이드
    public int[]   spinnerUp_Level_Num;
    /// <summary>
    /// Per spinner type, SpinnerPrice from AdjustDataMng times the current level, or 0 at level
    /// 100.
    /// </summary>
    public long[]  spinnerUp_Price_Num;
    public Text[]  spinnerUp_Name_Text;
    public Text[]  spinnerUp_InfoAtk_Text;
    public Text[]  spinnerUp_InfoAtkCount_Text;
    public Text[]  spinnerUp_Lv_Text;
    public Text[]  spinnerUp_Price_Text;
    /// <summary>
    /// Shows the upgrade success chance, which is 100 − (level − 1) percent and the same threshold
    /// that SpinnerUp_UpGrade rolls against.
    /// </summary>
    public Text[]  spinnerUp_Strengthen_Text;

    // ★랜덤유물
    public int[] RelicsUp_Level_Num;
    /// <summary>
    /// Indexed like RelicsUp_Level_Num. ShopUI_Check switches on each entry whose saved level is
    /// above 0.
    /// </summary>
    public GameObject[] relics;
    /// <summary>
    /// Placeholder image per relic. Shop_RelicsUp_Update hides it once the relic's level is above
    /// 0.
    /// </summary>
    public Image[] RelicsUp_NoneImage;
    public Text[] RelicsUp_Name_Text;
    public Text[] RelicsUp_Information_Text;
    public Text[] RelicsUp_Information2_Text;
    public Text[] RelicsUp_Lv_Text;
    /// <summary>
    /// Popup sprites indexed by relic number. Entry 0 is also used as the image of the coin-double
    /// bonus popup.
    /// </summary>
    public Sprite[] relicsImage;

    // 팝업
    public Image popUp_RelicImage;
    public Text popUp_RelicIndex;
    public Text popUp_RelicName;
    public Image popUp_BonusImage;
    public Text popUp_BonusIndex;
    public Text popUp_BonusName;

    // 보너스
    public double coolTime_DiamondAdsTime;
    /// <summary>
    /// Seconds left on the coin-double reward, starting from 600 minus the time already spent.
    /// </summary>
    public double coolTime_CoinDoubleAdsTime;
    /// <summary>
    /// Gate for DiamondAds. DiamondAdsEnd sets it to true, and DiamondAdsGO clears it when the
    /// countdown ends.
    /// </summary>
    public bool coolTime_DiamondAdsOn;

    // 도전과제
    public Button[] Achievements_RewardBtn;
    public Image[] Achievements_MissionBar;
    public Text[] Achievements_MissionNum;

    /// <summary>
    /// Sprite for a claimable mission button; Achievements_Off is used while the mission is below
    /// its target.
    /// </summary>
    public Sprite Achievements_On;
    public Sprite Achievements_Off;

    // 리워드
    public Sprite diamond_Big;

    // 캐시샵
    public Button[] shop_OneBuy;
    /// <summary>
    /// Shown at the end of every BuyCash call and hidden by PurchasePopUpOut.
    /// </summary>
    public GameObject purchasePopUp;

    /// <summary>
    /// Awake runs before any Start, so the price tables exist before the shop redraws index into
    /// them. The tables are not saved and are rebuilt on every launch from the constants in the
    /// Price_Type methods.
    /// </summary>
    private void Awake()
    {
        // ★원터치
        Price_Type01();
        Price_Type02();
        Price_Type03();
        Price_Type04();
    } // Awake ()

    /// <summary>
    /// Restores state that lives only in PlayerPrefs. It greys out one-time cash products that were
    /// already bought. If a bonus cooldown was running at the last exit, it disables that bonus
    /// button and resumes the countdown. PlayerPrefs.GetInt returns 0 for a missing key, so a fresh
    /// install skips every branch.
    /// </summary>
    private void Start() // 초기화
    {
        // ★캐시샵
        if (PlayerPrefs.GetInt("CashShop_AdsOut_BuyOK") == 1)
        {
            // Disabling the Button component stops it from taking clicks, and the dark grey tint
            // marks the product as already owned.
            shop_OneBuy[0].enabled = false;
            shop_OneBuy[0].image.color = new Color(0.25f, 0.25f, 0.25f, 1f);
        }
        if (PlayerPrefs.GetInt("CashShop_DiamondPackage_BuyOK") == 1)
        {
            shop_OneBuy[1].enabled = false;
            shop_OneBuy[1].image.color = new Color(0.25f, 0.25f, 0.25f, 1f);
        }
        if (PlayerPrefs.GetInt("CashShop_DiamondPackage2_BuyOK") == 1)
        {
            shop_OneBuy[2].enabled = false;
            shop_OneBuy[2].image.color = new Color(0.25f, 0.25f, 0.25f, 1f);
        }

        // The flag is 1 only between DiamondAdsEnd and the end of the countdown. Resuming here
        // relies on both timestamp keys having been written by DiamondAdsEnd, because DiamondAdsGO
        // parses them.
        if (PlayerPrefs.GetInt("SaveLastTime_DiamondOn") == 1) // 보너스다이아몬드, 쿨타임
        {
            assistant_Bonus.enabled = false;                                           
            assistant_Bonus.GetComponent<Image>().color = new Color(0.3f, 0f, 0f, 1f);    
            // The coroutine is started by its method name as a string, so renaming DiamondAdsGO
            // makes this fail at run time with a logged error instead of a compile error.
            StartCoroutine("DiamondAdsGO");     
        }
        if (PlayerPrefs.GetInt("SaveLastTime_CoinDoubleOn") == 1) // 보너스코인더블, 쿨타임
        {
            battleUp_Bonus.enabled = false;                                              
            // The coin-double effect is switched back on at load because the reward is still
            // active; CoinDoubleGO turns it off when the remaining time reaches zero.
            play.coinDouble = true;                                                      
            battleUp_Bonus.GetComponent<Image>().color = new Color(0.3f, 0f, 0f, 1f);
            StartCoroutine("CoinDoubleGO");                                          
        }
    } // Start ()

    /// <summary>
    /// Builds the Fibonacci-like table: each price equals the previous price plus the one before it
    /// plus 50, so entry n is 50·F(n+3) − 50 with F(1) = F(2) = 1. The first entries are 50, 100,
    /// 200, 350, 600 and 1000, and the array must hold at least 41 slots.
    /// </summary>
    private void Price_Type01()
    {
        long num = 50;
        for (int i = 0; i < 41; i++) // 최대 40 까지
        {
            if (i == 0)
            {
                price_Type01[i] = num;  // 비용             
                num += 50;              // 다음 비용                
            }
            else
            {
                price_Type01[i] = num;  // 비용             
                // Trace: at i = 1 the slot stores 100 and num becomes 100 + 50 + 50 = 200. At i =
                // 2 it stores 200 and num becomes 200 + 100 + 50 = 350.
                num += price_Type01[i - 1] + 50; // 다음 비용
            }
        }
    }
    /// <summary>
    /// Linear table of 41 entries: 10, 20, … 410.
    /// </summary>
    private void Price_Type02()
    {
        int num = 10;
        for (int i = 0; i < 41; i++) // 최대 40 까지
        {
            price_Type02[i] = num;  // 비용             
            num += 10;             // 다음 비용                
        }
    }
    /// <summary>
    /// Doubling table of 7 entries; the target array must hold at least 7 slots.
    /// </summary>
    private void Price_Type03()
    {
        int num = 1000;
        for (int i = 0; i < 7; i++) // 최대 6 까지
        {
            price_Type03[i] = num;  // 비용             
            // The value doubles each step: 1000, 2000, 4000, 8000, 16000, 32000, 64000. The loop
            // stops before 128000 would be stored.
            num += num;             // 다음 비용                
        }
    }
    /// <summary>
    /// Linear table of 41 entries: 100, 200, … 4100.
    /// </summary>
    private void Price_Type04()
    {
        int num = 100;
        for (int i = 0; i < 41; i++) // 최대 40 까지
        {
            price_Type04[i] = num;  // 비용             
            num += 100;             // 다음 비용                
        }
    }

    // ★UI업데이트(상점)-------------------------------------------------------------------------
    public void ShopUI_Check()
    {
        // A single pass over 32 spinner types also loads the 10 assistant levels and 11 battle-up
        // levels on its early iterations, so the arrays need at least 32, 10 and 11 slots.
        // Assistant and battle levels default to 0; spinner levels default to 1, so a new spinner
        // starts at LV 1 with a price of one SpinnerPrice.
        for (int i = 0; i < 32; i++)
        {
            if(i < 10)
            {
                assistant_Level_Num[i]      = PlayerPrefs.GetInt("Assistant_Level" + i, 0);          // ★++
            }
            if(i < 11)
            {
                battleUp_Level_Num[i]   = PlayerPrefs.GetInt("BattleUp_Level" + i, 0);          // ★++
            }
            spinnerUp_Level_Num[i]  = PlayerPrefs.GetInt("spinnerLevel"+i, 1);          
             // Each spinner row is redrawn as soon as its level is loaded, because
             // Shop_SpinnerUp_Update reads only that one slot.
             Shop_SpinnerUp_Update(i);
        }
        // These redraws come after the loop because they read every assistant and battle slot.
        // They also set the cached prices that the purchase handlers check.
        Shop_Assistant_Update();
        Shop_BattleUp_Update();

        // Only relics with a saved level above 0 are switched on and copied in. A slot that was
        // never owned keeps whatever value RelicsUp_Level_Num already held.
        for(int i=0; i<relics.Length; i++)
        {
            if(PlayerPrefs.GetInt("RelicsUp_Level"+i) >0)
            {
                relics[i].SetActive(true);
                RelicsUp_Level_Num[i] = PlayerPrefs.GetInt("RelicsUp_Level"+i);
            }
        }

        Shop_RelicsUp_Update();
        menu.AchievementLoad();
    }
    //-----------------------------------------------
    void GoodSave_Coin()
    {
        // Refreshes the coin label, stores the balance as a float under CoinNowNum, and flushes it
        // to disk. Every coin spend calls this right after subtracting, so the saved balance never
        // lags a purchase.
        menu.coin_Text_NowNum.text = menu.coin_NowNum.ToString();
        PlayerPrefs.SetFloat("CoinNowNum", menu.coin_NowNum);
        PlayerPrefs.Save(); // 코인 레벨, 가격 저장
    } // GoodSave_Coin ()
    void GoodSave_Diamond()
    {
        // Same as GoodSave_Coin for diamonds under DiamondNowNum. Achievement claims and BuyCash
        // also reach this, directly or through Achievements_Update, to persist diamonds they add.
        menu.diamond_Text_NowNum.text = menu.diamond_NowNum.ToString();
        PlayerPrefs.SetFloat("DiamondNowNum", menu.diamond_NowNum);
        PlayerPrefs.Save(); // 코인 레벨, 가격 저장
    } // GoodSave_Diamond ()
    // ★어시스턴트---------------------------------------------------
    public void Shop_Assistant_Update()
    {
        // ☆설명문 입력
        // ☆1. 설명문
        if(assistant_Level_Num[1] != 25) {assistant_Information_Text[1].text = (assistant_Level_Num[1] + 5).ToString() + AdjustDataMng.Instance.UIName(108) + " > " + (assistant_Level_Num[1] + 6).ToString() + AdjustDataMng.Instance.UIName(108);}
        else                             {assistant_Information_Text[1].text = AdjustDataMng.Instance.UIName(30) + " : " + (assistant_Level_Num[1] + 5).ToString() + AdjustDataMng.Instance.UIName(108);}
        // ☆2. 설명문
        if(assistant_Level_Num[2] != 30) {assistant_Information_Text[2].text = (7f - assistant_Level_Num[2]*0.1f).ToString("N1") + AdjustDataMng.Instance.UIName(1) + " > " + (7f - (assistant_Level_Num[2]+1)*0.1f).ToString("N1") + AdjustDataMng.Instance.UIName(1);}
        else                             {assistant_Information_Text[2].text = AdjustDataMng.Instance.UIName(30) + " : " + (7f - assistant_Level_Num[2]*0.1f).ToString("N1") + AdjustDataMng.Instance.UIName(1);}
        // ☆3. 설명문
        if(assistant_Level_Num[3] != 30) {assistant_Information_Text[3].text = (assistant_Level_Num[3] + 5).ToString() + AdjustDataMng.Instance.UIName(108) + " > " + (assistant_Level_Num[3] + 6).ToString() +  AdjustDataMng.Instance.UIName(108);}
        else                             {assistant_Information_Text[3].text = AdjustDataMng.Instance.UIName(30) + " : " + menu.spinner_MaxChargeNum.ToString() + AdjustDataMng.Instance.UIName(108);}
        // ☆4. 설명문
        if(assistant_Level_Num[4] != 26) {if(assistant_Level_Num[4] == 0){assistant_Information_Text[4].text = "0" + AdjustDataMng.Instance.UIName(1) + " > 30" + AdjustDataMng.Instance.UIName(1);}       
                                                                           else{assistant_Information_Text[4].text = (30 - ((assistant_Level_Num[4]-1))).ToString() + AdjustDataMng.Instance.UIName(1) + " > " + (30 - assistant_Level_Num[4]).ToString() + AdjustDataMng.Instance.UIName(1);}}
        else                             {assistant_Information_Text[4].text = AdjustDataMng.Instance.UIName(30) + " : " + (30 - ((assistant_Level_Num[4]-1))).ToString() + AdjustDataMng.Instance.UIName(1);}
        // ☆5. 설명문
        if(assistant_Level_Num[5] != 26) {if(assistant_Level_Num[5] == 0){assistant_Information_Text[5].text = "0" + AdjustDataMng.Instance.UIName(1) + " > 30" + AdjustDataMng.Instance.UIName(1);}       
                                                                           else{assistant_Information_Text[5].text = (30 - ((assistant_Level_Num[5]-1))).ToString() + AdjustDataMng.Instance.UIName(1) + " > " + (30 - assistant_Level_Num[5]).ToString() + AdjustDataMng.Instance.UIName(1);}}
        else                             {assistant_Information_Text[5].text = AdjustDataMng.Instance.UIName(30) + " : " + (30 - ((assistant_Level_Num[5]-1))).ToString() + AdjustDataMng.Instance.UIName(1);}
        // ☆6. 설명문
        if(assistant_Level_Num[6] != 26) {if(assistant_Level_Num[6] == 0){assistant_Information_Text[6].text = "0" + AdjustDataMng.Instance.UIName(1) + " > 300" + AdjustDataMng.Instance.UIName(1);}       
                                                                           else{assistant_Information_Text[6].text = (300 - ((assistant_Level_Num[6]-1)*10)).ToString() + AdjustDataMng.Instance.UIName(1) + " > " + (300 - (assistant_Level_Num[6]*10)).ToString() + AdjustDataMng.Instance.UIName(1);}}
        else                             {assistant_Information_Text[6].text = AdjustDataMng.Instance.UIName(30) + " : " + (300 - ((assistant_Level_Num[6]-1)*10)).ToString() + AdjustDataMng.Instance.UIName(1);}
        // ☆7. 설명문
        if(assistant_Level_Num[7] != 26) {if(assistant_Level_Num[7] == 0){assistant_Information_Text[7].text = "0% > 10%";}       
                                                                           else{assistant_Information_Text[7].text = ((assistant_Level_Num[7]-1)+10).ToString() +  "% > " + (assistant_Level_Num[7] + 10).ToString() + "%";}}
        else                             {assistant_Information_Text[7].text = AdjustDataMng.Instance.UIName(30) + " : " + ((assistant_Level_Num[7]-1) + 10).ToString() + "%";}
        // ☆8. 설명문
        if(assistant_Level_Num[8] != 5) {assistant_Information_Text[8].text = assistant_Level_Num[8].ToString() + AdjustDataMng.Instance.UIName(108) + " > " + (assistant_Level_Num[8] + 1).ToString() + AdjustDataMng.Instance.UIName(108);}
        else                            {assistant_Information_Text[8].text = AdjustDataMng.Instance.UIName(30) + " : " + assistant_Level_Num[8].ToString() + AdjustDataMng.Instance.UIName(108);}
        // ☆9. 설명문
        if(assistant_Level_Num[9] != 5) {assistant_Information_Text[9].text = assistant_Level_Num[9].ToString() + "% > " + (assistant_Level_Num[9] + 1).ToString() + "%";}   
        else                            {assistant_Information_Text[9].text = AdjustDataMng.Instance.UIName(30) + " : " + assistant_Level_Num[9].ToString() + "%";}

        // ★가격
        for (int i = 1; i < (assistant_Lv_Text.Length); i++)// 1번부터 
        {
            // Slot 0 is the diamond-ad bonus and has no price, so pricing starts at slot 1. Slots
            // 1 to 3 are coin upgrades priced from price_Type01 at the current level; for example,
            // level 3 costs 350.
            if (i == 1 | i == 2 | i == 3) //  0번은 다이아몬드
            {
                // Level 0 reads 50; slot 1 caps at 25 and slots 2 and 3 cap at 30, after which the
                // price is replaced by 0 and the max-level string.
                assistant_Price_Num[i] = price_Type01[assistant_Level_Num[i]];
                assistant_Price_Text[i].text = assistant_Price_Num[i].ToString();
                // Slot 1 is checked first because its cap is 25, not the 30 used by slots 2 and 3.
                if (i == 1 & assistant_Level_Num[i] == 25)
                {
                    assistant_Price_Num[1] = 0;
                    assistant_Price_Text[1].text = AdjustDataMng.Instance.UIName(29);
                }
                else if (assistant_Level_Num[i] == 30)
                {
                    assistant_Price_Num[i] = 0;
                    assistant_Price_Text[i].text = AdjustDataMng.Instance.UIName(29);
                }
            }
            else if (i == 4 | i == 5 | i == 6 | i == 7) // 4,5,6,7 번
            {
                // Slots 4 to 7 are diamond upgrades priced from price_Type02 shifted by 4. Level 0
                // costs price_Type02[4] = 50, level 10 costs 150, and the cap at 26 would read
                // index 30 = 310 before being replaced by 0.
                assistant_Price_Num[i] = price_Type02[assistant_Level_Num[i] + 4];
                assistant_Price_Text[i].text = assistant_Price_Num[i].ToString();

                // At 0 the purchase handlers' currency check always passes without spending, and
                // their own level cap then blocks the upgrade.
                if (assistant_Level_Num[i] == 26)
                {
                    assistant_Price_Num[i] = 0;
                    assistant_Price_Text[i].text = AdjustDataMng.Instance.UIName(29);
                }
            }
            else // 8,9번
            {
                // Slots 8 and 9 are priced from price_Type03: 1000 at level 0 up to 16000 at level
                // 4. At the cap of 5, the 32000 read here is replaced by 0.
                assistant_Price_Num[i] = price_Type03[assistant_Level_Num[i]];
                assistant_Price_Text[i].text = assistant_Price_Num[i].ToString();
                if (assistant_Level_Num[i] == 5)
                {
                    assistant_Price_Num[i] = 0;
                    assistant_Price_Text[i].text = AdjustDataMng.Instance.UIName(29);
                }
            }
            // The effect texts above use the same levels. For example, slot 2 at level 3 reads 6.7
            // > 6.6 followed by UI string 1, and slot 4 at level 1 reads 30 > 29, matching the
            // charge time that Magnet sets.
            assistant_Lv_Text[i].text = "LV " + assistant_Level_Num[i].ToString();
        } 
    } // Shop_Assistant_Update ()
    /// <summary>
    /// Counts down the 300-second diamond-ad cooldown one second per frame-independent wait,
    /// updating slot 0's text. The start time is fixed by DiamondAdsEnd and the last-tick time is
    /// re-saved every second, so their difference is the time spent while the game was running.
    /// Time with the game closed is not subtracted.
    /// </summary>
    IEnumerator DiamondAdsGO() // 광고시청 시간 늘리기, cool time
    {
        // Both strings were produced by DateTime.Now.ToString() and are parsed back with the same
        // current culture. An empty or missing key would make DateTime.Parse throw, so this must
        // only start after DiamondAdsEnd has written both keys.
        string lastTime = PlayerPrefs.GetString("SaveLastTime_DiamondAds"); // string으로 불러오기
        DateTime lastDateTime = DateTime.Parse(lastTime);
        string gmaeEndTime = PlayerPrefs.GetString("SaveGameEndTime_DiamondAds");
        DateTime gmaeEndDateTime = DateTime.Parse(gmaeEndTime);
        // Example: start 10:00:00 and last tick 10:02:00 give 120 seconds, leaving 180 of the 300.
        TimeSpan coolTime_DiamondAds_IngTime = gmaeEndDateTime - lastDateTime;
        double coolTime_DiamondAds_MiddileTime = coolTime_DiamondAds_IngTime.TotalSeconds;
        coolTime_DiamondAdsTime = 300 - coolTime_DiamondAds_MiddileTime;
        // 종료할시 시간 저장하기
        // 쿨타임 줄어들게
        while (true)
        {
            // The decrement comes before the first display, so a fresh cooldown shows 299
            // immediately, and the loop ends on the tick that reaches 0 or below.
            coolTime_DiamondAdsTime -= 1;
            // Minutes come from an int cast and seconds from the remainder, so 299 renders as UI
            // string 31 followed by " 04 :59".
            assistant_Information_Text[0].text = AdjustDataMng.Instance.UIName(31) + " " + ((int)(coolTime_DiamondAdsTime / 60)).ToString("00") + " :" + ((coolTime_DiamondAdsTime % 60)).ToString("00");
            if (coolTime_DiamondAdsTime <= 0)
            {
                coolTime_DiamondAdsOn = false;
                // Resets the label to the full duration and re-enables the button for the next ad.
                assistant_Information_Text[0].text = AdjustDataMng.Instance.UIName(31) + " 05:00";
                assistant_Bonus.enabled = true;
                assistant_Bonus.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                // Clearing the flag stops Start from resuming a finished cooldown on the next
                // launch.
                PlayerPrefs.SetInt("SaveLastTime_DiamondOn", 0);
                break;
            }
            // The timestamp is saved after each one-second wait, so the next launch subtracts at
            // most one second less than actually elapsed.
            yield return new WaitForSeconds(1f);
            PlayerPrefs.SetString("SaveGameEndTime_DiamondAds", DateTime.Now.ToString());
            PlayerPrefs.Save();
        }
    } // DiamondAdsGO ()

    /// <summary>
    /// Grants the diamond ad reward. It shows the bonus popup, starts play's GetDiamond coroutine
    /// with 10, and begins a new 300-second cooldown. Both timestamps are set to now, so
    /// DiamondAdsGO computes zero seconds spent and starts from the full 300.
    /// </summary>
    public void DiamondAdsEnd()
    {
        // 다이아몬드 팝업 띄우기
        menu.successEffect.gameObject.SetActive(true);
        menu.successEffect.AnimationState.SetAnimation(0, "idle", false);

        // 팝업 << 이미지, 텍스트 변경
        popUp_BonusImage.sprite = diamond_Big; 
        popUp_BonusIndex.text = AdjustDataMng.Instance.UIName(43);
        popUp_BonusName.text = AdjustDataMng.Instance.UIName(44);

        SoundMgr.inst.ShotSound(0);
        menu.resultUI.SetActive(true);
        // Only the bonus child of resultUI stays visible. Find looks the children up by name, so
        // each of these names must exist under resultUI or the SetActive call throws.
        menu.resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(true);
        menu.resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);

        // The reward is run as a coroutine on the Play component by name, so it keeps running on
        // that object rather than this one.
        play.StartCoroutine("GetDiamond", 10);
        coolTime_DiamondAdsOn = true;

        // 광고 쿨타임
        PlayerPrefs.SetInt("SaveLastTime_DiamondOn", 1);
        PlayerPrefs.SetString("SaveLastTime_DiamondAds", DateTime.Now.ToString());
        PlayerPrefs.SetString("SaveGameEndTime_DiamondAds", DateTime.Now.ToString());
        PlayerPrefs.Save();
        // The countdown restarts here even though DiamondAds already disabled the button, so the
        // button stays disabled until the countdown ends.
        StartCoroutine("DiamondAdsGO");
    }
    /// <summary>
    /// Starts ad index 0 through VngleAds when no cooldown is running (BattleUp_CoinDoubleAds uses
    /// index 1) and disables the button. The reward itself comes later through DiamondAdsEnd.
    /// </summary>
    public void DiamondAds() // 광고쿨타임 늘리기
    {
        SoundMgr.inst.ShotSound(0);
        // The button can still receive this call while the gate is on if it was re-enabled
        // elsewhere; the flag prevents a second ad.
        if (coolTime_DiamondAdsOn == false)
        {
            VngleAds.Instance.ShowVideoVangle(0);

            assistant_Bonus.enabled = false;
            assistant_Bonus.GetComponent<Image>().color = new Color(0.3f, 0f, 0f, 1f);

        }
    }
    /// <summary>
    /// Assistant slot 1 is a coin upgrade capped at 25 that raises menu.spinner_MaxNum by one per
    /// level. SpinnerMaxNum2 raises the same field and saves it under the same key, so the stored
    /// maximum includes both upgrades.
    /// </summary>
    public void SpinnerMaxNum()  // ★어시스턴트1) 
    {
        SoundMgr.inst.ShotSound(0);
        // At the cap the cached price is 0, so this passes and the level check below silently does
        // nothing, with no popup.
        if (menu.coin_NowNum >= assistant_Price_Num[1])// 비용 > 자원
        {
            if (assistant_Level_Num[1] < 25)// 최고 레벨 아닐시 실행
            {
                // The spend is saved before the level changes; a crash between the two saves keeps
                // the spend without the level.
                menu.coin_NowNum -= assistant_Price_Num[1];
                GoodSave_Coin();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                assistant_Level_Num[1]++;
                // 스피너 등록 대수 늘리기
                menu.spinner_MaxNum++;
                // The label reads current count / maximum, for example "5 / 8" after raising the
                // maximum from 7.
                menu.spinner_Text_NowNum.text = menu.spinner_NowNum.ToString() + " / " + menu.spinner_MaxNum.ToString();

                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                // Key is "Assistant_Level1"; the int is appended to the string, which is the same
                // key ShopUI_Check reads.
                PlayerPrefs.SetInt("Assistant_Level" + 1, assistant_Level_Num[1]);
                PlayerPrefs.SetInt("SpinnerMaxNum", menu.spinner_MaxNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    }
    /// <summary>
    /// Assistant slot 2 is a coin upgrade capped at 30 that lowers objPool.spinner_ChargeTime by
    /// 0.1 per level, or 3.0 in total. The shop text counts down from 7.0 by the same step and
    /// reaches 4.0 at level 30.
    /// </summary>
    public void SpinnerChargeTimeMax() // ★어시스턴트2) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.coin_NowNum >= assistant_Price_Num[2])// 비용 > 자원
        {
            if (assistant_Level_Num[2] < 30)// 최고 레벨 아닐시 실행
            {
                menu.coin_NowNum -= assistant_Price_Num[2];
                GoodSave_Coin();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                assistant_Level_Num[2]++;
                // 스피너 장전 시간 감소
                objPool.spinner_ChargeTime -= 0.1f;
                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 2, assistant_Level_Num[2]);
                // Stores the resulting charge time itself, not the level, so loading does not need
                // to recompute it from the level.
                PlayerPrefs.SetFloat("SpinnerChargeTime", objPool.spinner_ChargeTime);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    }
    /// <summary>
    /// Assistant slot 3 is a coin upgrade capped at 30 that raises menu.spinner_MaxChargeNum by one
    /// per level. At the cap, the shop text shows that field directly instead of level + 5.
    /// </summary>
    public void SpinnerChargeMaxNum() // ★어시스턴트3) -> spinner 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.coin_NowNum >= assistant_Price_Num[3])// 비용 > 자원
        {
            if (assistant_Level_Num[3] < 30)// 최고 레벨 아닐시 실행
            {
                menu.coin_NowNum -= assistant_Price_Num[3];
                GoodSave_Coin();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                assistant_Level_Num[3]++;
                // MaxCharge(충전스피너) 개수 늘리기
                menu.spinner_MaxChargeNum++;
                // Called after raising the maximum so that menu can act on the new value
                // immediately.
                menu.GetSpinnerOn();
                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 3, assistant_Level_Num[3]);
                // The count is saved under its own key alongside the level, as with the other
                // assistant upgrades.
                PlayerPrefs.SetInt("SpinnerMaxChargeNum", menu.spinner_MaxChargeNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    }
    /// <summary>
    /// Assistant slot 4 is a diamond upgrade capped at 26. The first purchase unlocks the magnet
    /// and sets its charge time to 30; each later level subtracts 1, so level 26 leaves 30 − 25 =
    /// 5, matching the shop text.
    /// </summary>
    public void Magnet() // ★어시스턴트4)
    {
        SoundMgr.inst.ShotSound(0);
        // A diamond shortage shows popup 2, where coin upgrades show popup 1.
        if (menu.diamond_NowNum >= assistant_Price_Num[4])// 비용 > 자원
        {
            if (assistant_Level_Num[4] < 26)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= assistant_Price_Num[4];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업

                // 레벨 업
                if (assistant_Level_Num[4] == 0) // 처음 구입했을시
                {
                    // Flag read elsewhere to know the magnet was bought; objPool.MagnetUI is
                    // called once, on the first purchase only.
                    PlayerPrefs.SetInt("MagnetBuy", 1);
                    objPool.MagnetUI();
                    assistant_Level_Num[4]++;
                    // The value is set outright on the first purchase rather than decremented, so
                    // any earlier charge time is replaced.
                    objPool.magnet_ChargeTime = 30f;
                }
                else
                {
                    assistant_Level_Num[4]++;
                    // Level 2 gives 29, level 10 gives 21.
                    objPool.magnet_ChargeTime--;
                }

                // 먹이기 색칠
                if (menu.magnet == false) { menu.MagnetBtn(); }

                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 4, assistant_Level_Num[4]);
                PlayerPrefs.SetFloat("MagnetChargeTime", objPool.magnet_ChargeTime);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    }
    /// <summary>
    /// Assistant slot 5 follows the Magnet pattern for auto-make: the first purchase unlocks it and
    /// sets 30, each later level subtracts 1, capped at 26, and auto-make is switched on if it is
    /// off.
    /// </summary>
    public void AutoMake() // ★어시스턴트5)
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= assistant_Price_Num[5])// 비용 > 자원
        {
            if (assistant_Level_Num[5] < 26)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= assistant_Price_Num[5];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업

                // 레벨 업
                if (assistant_Level_Num[5] == 0) // 처음 구입했을시
                {
                    PlayerPrefs.SetInt("AutoMakeBuy", 1);
                    objPool.AutoMakeUI();
                    assistant_Level_Num[5]++;
                    // Same start value as the magnet; the shop text for slots 4 and 5 shares the
                    // 30 − (level − 1) formula.
                    objPool.autoMake_ChargeTime = 30f;
                }
                else
                {
                    assistant_Level_Num[5]++;
                    objPool.autoMake_ChargeTime--;
                }

                // 먹이기 색칠
                if (menu.autoMake == false) { menu.AutoMakeBtn(); }

                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 5, assistant_Level_Num[5]);
                PlayerPrefs.SetFloat("AutoMakeChargeTime", objPool.autoMake_ChargeTime);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    }
    /// <summary>
    /// Assistant slot 6 is a diamond upgrade capped at 26. The first purchase unlocks the diamond
    /// box with a charge time of 300, and each later level subtracts 10, so level 26 leaves 300 −
    /// 250 = 50, matching the shop text 300 − (level − 1) × 10.
    /// </summary>
    public void DiamondBox() // ★어시스턴트6)
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= assistant_Price_Num[6])// 비용 > 자원
        {
            if (assistant_Level_Num[6] < 26)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= assistant_Price_Num[6];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업

                // 레벨 업
                if (assistant_Level_Num[6] == 0) // 처음 구입했을시
                {
                    PlayerPrefs.SetInt("DiamondBoxBuy", 1);
                    objPool.DiamondBoxUI();
                    assistant_Level_Num[6]++;
                    // The charge time is an int, since it is saved with SetInt below.
                    objPool.diamondBox_ChargeTime = 300;
                }
                else
                {
                    assistant_Level_Num[6]++;
                    // Level 2 gives 290, level 5 gives 260.
                    objPool.diamondBox_ChargeTime -= 10;
                }
                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 6, assistant_Level_Num[6]);
                // Saved as an int under DiamondBoxChargeTime.
                PlayerPrefs.SetInt("DiamondBoxChargeTime", objPool.diamondBox_ChargeTime);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    }
    /// <summary>
    /// Assistant slot 7 is a diamond upgrade capped at 26. The first level adds 10 to
    /// menu.fastGlowNum and each later level adds 1, so a maxed slot contributes 35, matching the
    /// shop text (level − 1) + 10 percent.
    /// </summary>
    public void FastGlow() // ★어시스턴트7)
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= assistant_Price_Num[7])// 비용 > 자원
        {
            if (assistant_Level_Num[7] < 26)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= assistant_Price_Num[7];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업

                // 레벨 업
                if (assistant_Level_Num[7] == 0) // 처음 구입했을시
                {
                    PlayerPrefs.SetInt("FastGlowBuy", 1);
                    objPool.FastGlowUI();
                    assistant_Level_Num[7]++;
                    // The first purchase jumps by 10, which is why the shop text for level 0 reads
                    // 0% > 10%.
                    menu.fastGlowNum += 10;
                }
                else
                {
                    assistant_Level_Num[7]++;
                    // The field is shared with FastGlow2 and the relic at index 8, so the saved
                    // FastGlowNum is the sum of all three sources.
                    menu.fastGlowNum++;
                }
                // 먹이기 색칠
                if (menu.fastGlow == false) { menu.FastGlowBtn(); }

                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 7, assistant_Level_Num[7]);
                PlayerPrefs.SetInt("FastGlowNum", menu.fastGlowNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    }
    /// <summary>
    /// Assistant slot 8 is a diamond upgrade capped at 5, priced from price_Type03 (1000 up to
    /// 16000), that raises the same spinner maximum as SpinnerMaxNum.
    /// </summary>
    public void SpinnerMaxNum2() // ★어시스턴트8)
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= assistant_Price_Num[8])// 비용 > 자원
        {
            if (assistant_Level_Num[8] < 5)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= assistant_Price_Num[8];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                assistant_Level_Num[8]++;
                // 스피너 등록 대수 늘리기
                menu.spinner_MaxNum++;
                menu.spinner_Text_NowNum.text = menu.spinner_NowNum.ToString() + " / " + menu.spinner_MaxNum.ToString();

                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 8, assistant_Level_Num[8]);
                // Same key as SpinnerMaxNum, which is consistent because both write the one
                // combined field.
                PlayerPrefs.SetInt("SpinnerMaxNum", menu.spinner_MaxNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    }
    /// <summary>
    /// Assistant slot 9 is a diamond upgrade capped at 5 that adds 1 to menu.fastGlowNum per level,
    /// including the first. It shares the FastGlowBuy flag and the FastGlowNum key with FastGlow,
    /// so buying either one first unlocks the feature.
    /// </summary>
    public void FastGlow2() // ★어시스턴트9)
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= assistant_Price_Num[9])// 비용 > 자원
        {
            if (assistant_Level_Num[9] < 5)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= assistant_Price_Num[9];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업

                // 레벨 업
                if (assistant_Level_Num[9] == 0) // 처음 구입했을시
                {
                    // FastGlowUI is called on this slot's first purchase even if FastGlow already
                    // called it.
                    PlayerPrefs.SetInt("FastGlowBuy", 1);
                    objPool.FastGlowUI();
                }

                assistant_Level_Num[9]++;
                // Unlike FastGlow, the first level here adds only 1.
                menu.fastGlowNum++;

                // 먹이기 색칠
                if (menu.fastGlow == false) { menu.FastGlowBtn(); }

                // 레벨 업 저장
                Shop_Assistant_Update();         // shop 업데이트
                PlayerPrefs.SetInt("Assistant_Level" + 9, assistant_Level_Num[9]);
                PlayerPrefs.SetInt("FastGlowNum", menu.fastGlowNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    }

    // ★배틀업 업그레이드-------------------------------------------
    public void Shop_BattleUp_Update()
    {
        // ★자동 배틀(배틀 모드)
        if (PlayerPrefs.GetInt("BattleUp_Level" +1) == 1) 
        {
            // Slot 1 is a one-time purchase whose state is read from PlayerPrefs, not from
            // battleUp_Level_Num. That is why BattleUp_AtkUp200 saves its level before calling
            // this redraw: otherwise the panel would still show the price.
            battleUp_Information_Text[1].text = AdjustDataMng.Instance.UIName(57);
            battleUp_Price_Num[1] = 0;
            battleUp_Price_Text[1].text = AdjustDataMng.Instance.UIName(29);
        }
        else
        {
            // The unbought price is a fixed 1000 diamonds.
            battleUp_Price_Num[1] = 1000;
            battleUp_Price_Text[1].text = battleUp_Price_Num[1].ToString();
        }
        

        // 설명문 (배틀업x)
        if(battleUp_Level_Num[2] != 40) {battleUp_Information_Text[2].text = battleUp_Level_Num[2].ToString() + "% > " + (battleUp_Level_Num[2]+1).ToString() + "%";}     
        else                            {battleUp_Information_Text[2].text = AdjustDataMng.Instance.UIName(30) + " : " + battleUp_Level_Num[2].ToString() + "%";}
        // 설명문 (배틀업치확)
        if(battleUp_Level_Num[3] != 40) {battleUp_Information_Text[3].text = (battleUp_Level_Num[3]*0.5f).ToString() + "% > " +  ((battleUp_Level_Num[3]+1)*0.5f).ToString() + "%";}  
        else                            {battleUp_Information_Text[3].text = AdjustDataMng.Instance.UIName(30) + " : " +  (battleUp_Level_Num[3]*0.5f).ToString() + "%";}
        // 설명문 (배틀업치뎀)
        if(battleUp_Level_Num[4] != 40) {battleUp_Information_Text[4].text = (battleUp_Level_Num[4]*3).ToString() + "% > " + ((battleUp_Level_Num[4]+1)*3).ToString() + "%";}          
        else                            {battleUp_Information_Text[4].text = AdjustDataMng.Instance.UIName(30) + " : " + (battleUp_Level_Num[4]*3).ToString() + "%";}
        // 설명문 (배틀업뎀)
        if(battleUp_Level_Num[5] != 40) {battleUp_Information_Text[5].text = battleUp_Level_Num[5].ToString() + "% > " + (battleUp_Level_Num[5]+1).ToString() + "%";}     
        else                            {battleUp_Information_Text[5].text = AdjustDataMng.Instance.UIName(30) + " : " + battleUp_Level_Num[5].ToString() + "%";}
        // 설명문 (배틀업획득코인)
        if(battleUp_Level_Num[6] != 40) {battleUp_Information_Text[6].text = (battleUp_Level_Num[6]*5).ToString() + "% > " +((battleUp_Level_Num[6]+1)*5).ToString() +  "%";}   
        else                            {battleUp_Information_Text[6].text = AdjustDataMng.Instance.UIName(30) + " : " +  (battleUp_Level_Num[6]*5).ToString() + "%";}
        // 설명문 (스피너업뎀)
        if(battleUp_Level_Num[7] != 40) {battleUp_Information_Text[7].text = battleUp_Level_Num[7].ToString() + "% > " + (battleUp_Level_Num[7]+1).ToString() + "%";} 
        else                            {battleUp_Information_Text[7].text = AdjustDataMng.Instance.UIName(30) + " : " + battleUp_Level_Num[7].ToString() + "%";}
        // 설명문 (스피너업치뎀)
        if(battleUp_Level_Num[8] != 40) {battleUp_Information_Text[8].text = (battleUp_Level_Num[8]*8).ToString() + "% > " + ((battleUp_Level_Num[8]+1)*8).ToString() + "%";}   
        else                            {battleUp_Information_Text[8].text = AdjustDataMng.Instance.UIName(30) + " : " + (battleUp_Level_Num[8]*8).ToString() + "%";}
        // 설명문 (스피너업획득코인)
        if(battleUp_Level_Num[9] != 40) {battleUp_Information_Text[9].text = (battleUp_Level_Num[9]*4).ToString() + "% > " + ((battleUp_Level_Num[9]+1)*4).ToString() + "%";}   
        else                            {battleUp_Information_Text[9].text = AdjustDataMng.Instance.UIName(30) + " : " + menu.coin_PlusNum.ToString() + "%";}
        // 설명문 (자동배틀 속도)
        if(battleUp_Level_Num[10] != 40) {battleUp_Information_Text[10].text = (battleUp_Level_Num[10]*0.5f).ToString("N1") + "% > " + ((battleUp_Level_Num[10]+1)*0.5f).ToString("N1") + "%";}   
        else                             {battleUp_Information_Text[10].text = AdjustDataMng.Instance.UIName(30) + " : " + (battleUp_Level_Num[10]*0.5f).ToString("N1") + "%";}

        // The effect texts above scale the level by the step each purchase handler adds: slot 2 by
        // 1, slot 3 by 0.5, slot 4 by 3, slot 6 by 5, slot 8 by 8, slot 9 by 4 and slot 10 by 0.5.
        // For example, slot 4 at level 10 reads 30% > 33%. Slots 0 and 1 match none of the price
        // branches below, so only their level label is written.
        for (int i = 0; i < (battleUp_Lv_Text.Length); i++)
        {
            // 비용
            if (i == 2 | i == 3 | i == 4 | i == 5)
            {
                // Slots 2 to 5 are coin upgrades priced by level from price_Type01; for example,
                // level 4 costs 600. Index 40 exists, so the cap reads a real entry before it is
                // replaced by 0.
                battleUp_Price_Num[i] = price_Type01[battleUp_Level_Num[i]];
                battleUp_Price_Text[i].text = battleUp_Price_Num[i].ToString();
                if (battleUp_Level_Num[i] == 40)
                {
                    battleUp_Price_Num[i] = 0;
                    battleUp_Price_Text[i].text = AdjustDataMng.Instance.UIName(29);
                }
            }
            else if (i == 6 | i == 7 | i == 8 | i == 9)
            {
                // Slots 6 to 9 are diamond upgrades priced by level from price_Type02, with no
                // offset, so level 0 costs 10.
                battleUp_Price_Num[i] = price_Type02[battleUp_Level_Num[i]];
                battleUp_Price_Text[i].text = battleUp_Price_Num[i].ToString();
                if (battleUp_Level_Num[i] == 40)
                {
                    battleUp_Price_Num[i] = 0;
                    battleUp_Price_Text[i].text = AdjustDataMng.Instance.UIName(29);
                }
            }
            else if (i == 10)
            {
                // Slot 10 is priced from price_Type04: 100 at level 0, 1100 at level 10.
                battleUp_Price_Num[i] = price_Type04[battleUp_Level_Num[i]];
                battleUp_Price_Text[i].text = battleUp_Price_Num[i].ToString();
                if (battleUp_Level_Num[i] == 40)
                {
                    battleUp_Price_Num[i] = 0;
                    battleUp_Price_Text[i].text = AdjustDataMng.Instance.UIName(29);
                }
            }
            // Written for every slot, including 0 and 1.
            battleUp_Lv_Text[i].text = "LV " + battleUp_Level_Num[i].ToString();
        }
    } // Shop_BattleUp_Update ()
    /// <summary>
    /// Runs the 600-second coin-double reward. The elapsed time is taken from the same pair of
    /// saved timestamps as DiamondAdsGO. It updates both the battle panel label and a mid-screen
    /// timer, and turns play.coinDouble off when time runs out.
    /// </summary>
    IEnumerator CoinDoubleGO() // 광고시청 시간 늘리기, cool time
    {
        // UI띄우기
        menu.ui_Middle_CoinDouble.SetActive(true);
        // Requires both keys to have been written by BattleUp_CoinDoubleAdsEnd; DateTime.Parse
        // throws on an empty string.
        string lastTime_CoinDouble = PlayerPrefs.GetString("SaveLastTime_CoinDoubleAds"); // string으로 불러오기
        DateTime lastDateTime_CoinDouble = DateTime.Parse(lastTime_CoinDouble);
        string gmaeEndTime_CoinDouble = PlayerPrefs.GetString("SaveGameEndTime_CoinDoubleAds");
        DateTime gmaeEndDateTime_CoinDouble = DateTime.Parse(gmaeEndTime_CoinDouble);
        TimeSpan coolTime_CoinDoubleAds_IngTime = gmaeEndDateTime_CoinDouble - lastDateTime_CoinDouble;
        double coolTime_CoinDoubleAds_MiddileTime = coolTime_CoinDoubleAds_IngTime.TotalSeconds;
        // Example: 8 minutes of play already elapsed gives 600 − 480 = 120 seconds left.
        coolTime_CoinDoubleAdsTime = 600 - coolTime_CoinDoubleAds_MiddileTime;
        // 종료할시 시간 저장하기
        // 쿨타임 줄어들게
        while (true)
        {
            coolTime_CoinDoubleAdsTime -= 1;
            battleUp_Information_Text[0].text = AdjustDataMng.Instance.UIName(31) + " " + ((int)(coolTime_CoinDoubleAdsTime / 60)).ToString("00") + " :" + ((coolTime_CoinDoubleAdsTime % 60)).ToString("00");
            // Uses the first Text found under the mid-screen object, so that object should contain
            // only one Text or have the timer first.
            menu.ui_Middle_CoinDouble.GetComponentInChildren<Text>().text = ((int)(coolTime_CoinDoubleAdsTime / 60)).ToString("00") + " :" + ((coolTime_CoinDoubleAdsTime % 60)).ToString("00");
            // The effect ends, and its flag is saved before the UI is reset, so a restart after
            // this point does not resume it.
            if (coolTime_CoinDoubleAdsTime <= 0)
            {
                // UI끄기
                play.coinDouble = false;
                PlayerPrefs.SetInt("SaveLastTime_CoinDoubleOn", 0);
                PlayerPrefs.Save();
                battleUp_Information_Text[0].text = AdjustDataMng.Instance.UIName(31) + " 10:00";
                battleUp_Bonus.enabled = true;
                battleUp_Bonus.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                // Hides the mid-screen timer that was shown at the start of this coroutine.
                menu.ui_Middle_CoinDouble.SetActive(false);
                break;
            }
            // As in DiamondAdsGO, the last-tick time is saved only while the game runs.
            yield return new WaitForSeconds(1f);
            PlayerPrefs.SetString("SaveGameEndTime_CoinDoubleAds", DateTime.Now.ToString());
            PlayerPrefs.Save();
        }
    } // CoinDoubleGO ()
    /// <summary>
    /// Grants the coin-double reward. It shows the bonus popup with relic sprite 0, sets
    /// play.coinDouble, and writes both timestamps as now so CoinDoubleGO starts from the full 600
    /// seconds.
    /// </summary>
    public void BattleUp_CoinDoubleAdsEnd()
    {
        // 코인더블 팝업 띄우기
        menu.successEffect.gameObject.SetActive(true);
        menu.successEffect.AnimationState.SetAnimation(0, "idle", false);

        // 팝업 << 이미지, 텍스트 변경
        popUp_BonusImage.sprite = relicsImage[0];
        popUp_BonusIndex.text = AdjustDataMng.Instance.UIName(58);
        popUp_BonusName.text = AdjustDataMng.Instance.UIName(59);

        SoundMgr.inst.ShotSound(4);
        menu.resultUI.SetActive(true);
        menu.resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(true);
        menu.resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);

        // Set before the coroutine starts, so the effect is active even during the first second of
        // the countdown.
        play.coinDouble = true;

        // ; 광고 쿨타임
        PlayerPrefs.SetInt("SaveLastTime_CoinDoubleOn", 1);
        PlayerPrefs.SetString("SaveLastTime_CoinDoubleAds", DateTime.Now.ToString());
        // The start time and the last-tick time are equal here, so the first computed elapsed time
        // is zero.
        PlayerPrefs.SetString("SaveGameEndTime_CoinDoubleAds", DateTime.Now.ToString());
        PlayerPrefs.Save();
        StartCoroutine("CoinDoubleGO");
    }
    /// <summary>
    /// Starts ad index 1 through VngleAds and disables the button. The gate is play.coinDouble
    /// itself, so no second ad can start while the reward is active.
    /// </summary>
    public void BattleUp_CoinDoubleAds() // 코인더블 아이템만들기, 쿨타임
    {
        SoundMgr.inst.ShotSound(0);
        // There is no separate cooldown flag for this bonus; the effect flag doubles as the gate.
        if (play.coinDouble == false)
        {
            VngleAds.Instance.ShowVideoVangle(1);

            battleUp_Bonus.enabled = false;
            battleUp_Bonus.GetComponent<Image>().color = new Color(0.3f, 0f, 0f, 1f);

        }
    }
    /// <summary>
    /// Battle-up slot 1 is a one-time diamond purchase: 1000 diamonds, capped at level 1, adding
    /// 200 to objPool.atkUpNum.
    /// </summary>
    public void BattleUp_AtkUp200() // ★배틀업1) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= battleUp_Price_Num[1])// 비용 > 자원
        {
            // The cap is 1, so a second call passes the price check (price 0) and stops here.
            if (battleUp_Level_Num[1] < 1)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= battleUp_Price_Num[1];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[1]++;
                // 공격력 레벨 업
                objPool.atkUpNum +=200;
                // 레벨 업 저장
                PlayerPrefs.SetInt("BattleUp_Level" + 1, battleUp_Level_Num[1]);
                // AtkUp is shared by battle slots 2 and 6 and by every relic, so the stored float
                // is the combined total of all of them.
                PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
                PlayerPrefs.Save();
                // The redraw runs after the save because Shop_BattleUp_Update reads slot 1's level
                // from PlayerPrefs.
                Shop_BattleUp_Update();         // shop 업데이트
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    } // BattleUp_AtkUp200 ()
    /// <summary>
    /// Battle-up slot 2 is a coin upgrade capped at 40 that adds 1 to objPool.atkUpNum per level;
    /// its price comes from price_Type01.
    /// </summary>
    public void BattleUp_AtkUp() // ★배틀업2) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.coin_NowNum >= battleUp_Price_Num[2])// 비용 > 자원
        {
            if (battleUp_Level_Num[2] < 40)// 최고 레벨 아닐시 실행
            {
                menu.coin_NowNum -= battleUp_Price_Num[2];
                GoodSave_Coin();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[2]++;
                // 공격력 레벨 업
                objPool.atkUpNum += 1;

                // 레벨 업 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 2, battleUp_Level_Num[2]);
                // Writes the shared attack total, which includes other sources as well as this
                // slot.
                PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    } // BattleUp_AtkUp ()
    /// <summary>
    /// Battle-up slot 3 is a coin upgrade capped at 40 that adds 0.5 to objPool.criticalOnNum per
    /// level, up to 20 in total.
    /// </summary>
    public void BattleUp_CriticalOn() // ★배틀업3) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.coin_NowNum >= battleUp_Price_Num[3])// 비용 > 자원
        {
            if (battleUp_Level_Num[3] < 40)// 최고 레벨 아닐시 실행
            {
                menu.coin_NowNum -= battleUp_Price_Num[3];
                GoodSave_Coin();
                menu.NoticePopUp(0); // ##알림팝업

                // 레벨 업
                battleUp_Level_Num[3]++;
                // 배틀업 치명타 확률 늘리기
                objPool.criticalOnNum += 0.5f;

                // 레벨 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 3, battleUp_Level_Num[3]);
                // CriticalOn is shared with battle slot 7 and the relic at index 6.
                PlayerPrefs.SetFloat("CriticalOn", objPool.criticalOnNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    } // BattleUp_CriticalOn ()
    /// <summary>
    /// Battle-up slot 4 is a coin upgrade capped at 40 that adds 3 to objPool.criticalDamageNum per
    /// level, up to 120.
    /// </summary>
    public void BattleUp_CriticalDamage() // ★배틀업4) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.coin_NowNum >= battleUp_Price_Num[4])// 비용 > 자원
        {
            if (battleUp_Level_Num[4] < 40)// 최고 레벨 아닐시 실행
            {
                menu.coin_NowNum -= battleUp_Price_Num[4];
                GoodSave_Coin();
                menu.NoticePopUp(0); // ##알림팝업

                // 레벨 업
                battleUp_Level_Num[4]++;
                // 배틀업 치명타 데미지 늘리기
                objPool.criticalDamageNum += 3f;

                // 레벨 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 4, battleUp_Level_Num[4]);
                // CriticalDamage is shared with battle slot 8 and the relic at index 3.
                PlayerPrefs.SetFloat("CriticalDamage", objPool.criticalDamageNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    } // BattleUp_CriticalDamage ()
    /// <summary>
    /// Battle-up slot 5 is a coin upgrade capped at 40 that adds 1 to menu.coin_PlusNum per level.
    /// </summary>
    public void BattleUp_GetCoinUp() // ★배틀업5) -> // 배틀업 획득코인
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.coin_NowNum >= battleUp_Price_Num[5])// 비용 > 자원
        {
            if (battleUp_Level_Num[5] < 40)// 최고 레벨 아닐시 실행
            {
                menu.coin_NowNum -= battleUp_Price_Num[5];
                GoodSave_Coin();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[5]++;
                // 배틀업 획득코인
                menu.coin_PlusNum++;

                // 레벨 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 5, battleUp_Level_Num[5]);
                // CoinUp is shared with battle slot 9 and the relic at index 1, so it stores their
                // combined total as a float.
                PlayerPrefs.SetFloat("CoinUp", menu.coin_PlusNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    } // BattleUp_GetCoinUp ()
    /// <summary>
    /// Battle-up slot 6 is a diamond upgrade capped at 40 that adds 5 to objPool.atkUpNum per
    /// level; its price comes from price_Type02.
    /// </summary>
    public void BattleUp_AtkUp2() // ★배틀업6) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= battleUp_Price_Num[6])// 비용 > 자원
        {
            if (battleUp_Level_Num[6] < 40)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= battleUp_Price_Num[6];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[6]++;
                // 공격력 레벨 업
                objPool.atkUpNum += 5f;

                // 레벨 업 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 6, battleUp_Level_Num[6]);
                // Same shared AtkUp key as slots 1 and 2.
                PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    } // BattleUp_AtkUp2 ()
    /// <summary>
    /// Battle-up slot 7 is a diamond upgrade capped at 40 that adds 1 to objPool.criticalOnNum per
    /// level.
    /// </summary>
    public void BattleUp_CriticalOn2() // ★배틀업7) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= battleUp_Price_Num[7])// 비용 > 자원
        {
            if (battleUp_Level_Num[7] < 40)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= battleUp_Price_Num[7];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[7]++;
                // 배틀업 치명타 레벨 업
                objPool.criticalOnNum += 1f;

                // 레벨 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 7, battleUp_Level_Num[7]);
                // Same shared CriticalOn key as slot 3.
                PlayerPrefs.SetFloat("CriticalOn", objPool.criticalOnNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    } // BattleUp_CriticalOn2 ()
    /// <summary>
    /// Battle-up slot 8 is a diamond upgrade capped at 40 that adds 8 to objPool.criticalDamageNum
    /// per level, up to 320.
    /// </summary>
    public void BattleUp_CriticalDamage2() // ★배틀업8) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= battleUp_Price_Num[8])// 비용 > 자원
        {
            if (battleUp_Level_Num[8] < 40)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= battleUp_Price_Num[8];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[8]++;
                // 배틀업 치명타 데미지 레벨 업
                objPool.criticalDamageNum += 8f;

                // 레벨 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 8, battleUp_Level_Num[8]);
                // Same shared CriticalDamage key as slot 4.
                PlayerPrefs.SetFloat("CriticalDamage", objPool.criticalDamageNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    } // BattleUp_CriticalDamage2 ()
    /// <summary>
    /// Battle-up slot 9 is a diamond upgrade capped at 40 that adds 4 to menu.coin_PlusNum per
    /// level. At the cap, the shop text shows the whole coin_PlusNum total instead of level × 4.
    /// </summary>
    public void BattleUp_GetCoinUp2() // ★배틀업9) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= battleUp_Price_Num[9])// 비용 > 자원
        {
            if (battleUp_Level_Num[9] < 40)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= battleUp_Price_Num[9];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[9]++;
                // 배틀업 획득코인
                menu.coin_PlusNum+=4;

                // 레벨 업 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 9, battleUp_Level_Num[9]);
                // Same shared CoinUp key as slot 5.
                PlayerPrefs.SetFloat("CoinUp", menu.coin_PlusNum);
                PlayerPrefs.Save();
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    } // BattleUp_GetCoinUp2 ()
    /// <summary>
    /// Battle-up slot 10 is a diamond upgrade capped at 40, priced from price_Type04, that adds 0.5
    /// to objPool.autoBattleDown per level, up to 20.
    /// </summary>
    public void BattleUp_AutoBattleTimeUp() // ★배틀업10) -> 상점 업데이트
    {
        SoundMgr.inst.ShotSound(0);
        if (menu.diamond_NowNum >= battleUp_Price_Num[10])// 비용 > 자원
        {
            if (battleUp_Level_Num[10] < 40)// 최고 레벨 아닐시 실행
            {
                menu.diamond_NowNum -= battleUp_Price_Num[10];
                GoodSave_Diamond();
                menu.NoticePopUp(0); // ##알림팝업
                // 레벨 업
                battleUp_Level_Num[10]++;
                // 자동배틀 속도 DOWN
                objPool.autoBattleDown += 0.5f;

                // 레벨 저장
                Shop_BattleUp_Update();         // shop 업데이트
                PlayerPrefs.SetInt("BattleUp_Level" + 10, battleUp_Level_Num[10]);
                // AutoBattleDown is also raised by the relic at index 2, so the stored value is
                // their sum.
                PlayerPrefs.SetFloat("AutoBattleDown", objPool.autoBattleDown);
                PlayerPrefs.Save();

            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(2);
        }
    } // BattleUp_AutoBattleTimeUp ()

    // ★스피너 업그레이드-------------------------------------------
    public void Shop_SpinnerUp_Update( int spinnerValue )
    {
        // Level 100 is the cap. Below it, the row shows current and next attack as SpinnerAtk ×
        // level, attack count as base + level / 20 with integer division, the price, and the
        // success chance. For example, levels 20 to 39 add 1 to the count and level 40 adds 2.
        if (spinnerUp_Level_Num[spinnerValue] != 100)
        {
            spinnerUp_Name_Text[spinnerValue].text = AdjustDataMng.Instance.SpinnerName(spinnerValue);
            // Attack grows linearly: level 10 shows 10 × SpinnerAtk on the left and 11 ×
            // SpinnerAtk on the right.
            spinnerUp_InfoAtk_Text[spinnerValue].text = AdjustDataMng.Instance.UIName(61)+ ": " +(AdjustDataMng.Instance.SpinnerAtk(spinnerValue)*spinnerUp_Level_Num[spinnerValue]).ToString() + " > " + (AdjustDataMng.Instance.SpinnerAtk(spinnerValue) * (spinnerUp_Level_Num[spinnerValue]+1)).ToString();
            // Because of the integer division, the right side is higher than the left only when
            // the next level is a multiple of 20, for example at level 19.
            spinnerUp_InfoAtkCount_Text[spinnerValue].text = AdjustDataMng.Instance.UIName(62)+ ": "+(AdjustDataMng.Instance.SpinnerAtkCount(spinnerValue)+(spinnerUp_Level_Num[spinnerValue]/20)).ToString() + " > " + (AdjustDataMng.Instance.SpinnerAtkCount(spinnerValue)+((spinnerUp_Level_Num[spinnerValue]+1)/20)).ToString();

            // The price grows linearly with the level: level 1 costs exactly one SpinnerPrice and
            // level 50 costs fifty times that.
            spinnerUp_Price_Num[spinnerValue] = AdjustDataMng.Instance.SpinnerPrice(spinnerValue) * spinnerUp_Level_Num[spinnerValue];
            spinnerUp_Price_Text[spinnerValue].text = spinnerUp_Price_Num[spinnerValue].ToString();

            spinnerUp_Lv_Text[spinnerValue].text = "LV " + spinnerUp_Level_Num[spinnerValue].ToString();
            // The displayed chance is 100 at level 1, 51 at level 50 and 2 at level 99, the same
            // threshold that SpinnerUp_UpGrade uses.
            spinnerUp_Strengthen_Text[spinnerValue].text = AdjustDataMng.Instance.UIName(63) + " " + (100 - (spinnerUp_Level_Num[spinnerValue]-1)).ToString() + "% " + AdjustDataMng.Instance.UIName(64);
        }
        else
        {
            // At the cap, the row shows a 0% chance and the max-level string instead of a next
            // value.
            spinnerUp_Lv_Text[spinnerValue].text = "LV 100";
            spinnerUp_Strengthen_Text[spinnerValue].text = AdjustDataMng.Instance.UIName(63) + " 0%  " + AdjustDataMng.Instance.UIName(64);
            spinnerUp_InfoAtk_Text[spinnerValue].text = AdjustDataMng.Instance.UIName(30)+ " : " + (AdjustDataMng.Instance.SpinnerAtk(spinnerValue) * spinnerUp_Level_Num[spinnerValue]).ToString();
            spinnerUp_InfoAtkCount_Text[spinnerValue].text = AdjustDataMng.Instance.UIName(30)+ " : " +(AdjustDataMng.Instance.SpinnerAtkCount(spinnerValue)+(spinnerUp_Level_Num[spinnerValue]/20)).ToString();
            // A price of 0 lets the coin check in SpinnerUp_UpGrade pass without spending
            // anything, and its own level check then stops the upgrade.
            spinnerUp_Price_Num[spinnerValue] = 0;
            spinnerUp_Price_Text[spinnerValue].text = AdjustDataMng.Instance.UIName(29);
        }
    } // Shop_SpinnerUp_Update ()
    /// <summary>
    /// Upgrades one spinner type for coins with a chance of success. The price is spent before the
    /// roll, so a failed roll keeps the coins spent and shows popup 3. On success, both level
    /// arrays, the total-level achievement and every placed spinner of that type are updated, then
    /// the row is redrawn and saved.
    /// </summary>
    public void SpinnerUp_UpGrade( int spinnerValue )
    {
        SoundMgr.inst.ShotSound(0);
        // Compares against the price cached by the last Shop_SpinnerUp_Update for this index.
        if (menu.coin_NowNum >= spinnerUp_Price_Num[spinnerValue])// 비용 > 자원
        {
            // The spend happens before both the level cap check and the roll; at level 100 the
            // price is 0, so nothing is lost.
            menu.coin_NowNum -= spinnerUp_Price_Num[spinnerValue];
            GoodSave_Coin();
            // Levels below 100 get a roll; level 100 does nothing, since the spend was zero.
            if (spinnerUp_Level_Num[spinnerValue] < 100)// 최고 레벨 아닐시 실행
            {
                // With int arguments, Unity's Random.Range excludes the upper bound, so getNum is
                // 0 to 99.
                int getNum = UnityEngine.Random.Range(0, 100); // 확률 당첨
                // Success when getNum < 101 − level. Level 1 always succeeds (getNum < 100), and
                // level 60 succeeds on 41 of the 100 values.
                if (getNum < (100 - (spinnerUp_Level_Num[spinnerValue] - 1))) // 성공시
                {
                    menu.NoticePopUp(0);
                    // 레벨 업
                    spinnerUp_Level_Num[spinnerValue]++;
                    // Both copies of the level are incremented together. The save below stores
                    // objPool's copy under the key that ShopUI_Check loads into
                    // spinnerUp_Level_Num, so the two must stay in step.
                    objPool.spinnerDataNum_Level[spinnerValue]++;

                    // ☆도전과제
                    objPool.Achievements_TotalLevel++;
                    // The running total of successful spinner upgrades is saved and sent to
                    // GoogleMgr.SendBoard3 on every success.
                    PlayerPrefs.SetInt("Achievements_TotalLevel", objPool.Achievements_TotalLevel);
                    GoogleMgr.Instance_Google.SendBoard3(objPool.Achievements_TotalLevel);

                    // 레벨 업 저장
                    GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
                    foreach (GameObject oneSpinner in spinners)
                    {
                        // 오브젝트에서 스피너에 접근
                        Spinner inputObj = oneSpinner.GetComponent<Spinner>();
                        // Only spinners of the upgraded type are refreshed.
                        if (inputObj.spinnerType == spinnerValue) // 동일한 종류인지 확인
                        {
                            // Re-applies the stats for each matching spinner by its spinnerNumber,
                            // so placed spinners get the new level without being recreated.
                            objPool.SpinnerDataUpdate(inputObj.spinnerNumber, spinnerValue);// 강화유무 체크하기
                        }
                    }

                    // Redraws after both level arrays have changed, so the price for the next
                    // attempt is the new level × SpinnerPrice.
                    Shop_SpinnerUp_Update(spinnerValue);         // spinnerUp_Shop 업데이트
                    // Key is "spinnerLevel" plus the type index, the key ShopUI_Check reads with a
                    // default of 1.
                    PlayerPrefs.SetInt("spinnerLevel" + spinnerValue, objPool.spinnerDataNum_Level[spinnerValue]);
                    PlayerPrefs.Save();


                    // 튜토리얼 업데이트
                    if (menu.tutoNum == 10)
                    {
                        // Tutorial step 10 advances two seconds after a successful upgrade. Invoke
                        // uses the method name string, so TutoDelayGo must keep its name.
                        Invoke("TutoDelayGo", 2f);
                    }

                }
                else
                {
                    // Failure popup; the coins spent above are not returned.
                    menu.NoticePopUp(3);
                }
            }
            else
            {
            }
        }
        else // 비용 > 자원
        {
            menu.NoticePopUp(1);
        }
    }
    /// <summary>
    /// Advances the tutorial from step 10 to step 11, saves it, and shows it. PopUpOut then waits
    /// for step 11 to grant the coins and move on to step 12.
    /// </summary>
    void TutoDelayGo()
    {
        menu.tutoNum = 11;
        PlayerPrefs.SetInt("TutorialNum", menu.tutoNum);
        PlayerPrefs.Save();
        menu.TutorialOn();
    }









    // ★랜덤유물 업그레이드-------------------------------------------
    public void Shop_RelicsUp_Update()
    {
        // -------------------------------------------------- 1번 野球少年
        if(RelicsUp_Level_Num[1] == 0)
        {
            // Relics 1 to 9 each have three states. At level 0, the names and effects show "????"
            // and the placeholder image stays. From 1 to 25, the placeholder is hidden and the
            // name, a status string and two effect lines are shown. At 26, the cap, the level
            // label shows the max-level string and the effect lines keep their level-25 text.
            // Index 0 is not drawn here.
            menu.text_Treasure_Goods_Name[1].text = "????";
            menu.text_Treasure_Ing[1].text = string.Empty;
            RelicsUp_Information_Text[1].text = "????";
            RelicsUp_Information2_Text[1].text = "????";
            // Shows "LV. 0" for an unowned relic.
            RelicsUp_Lv_Text[1].text = "LV. " +RelicsUp_Level_Num[1].ToString();
        }
        else if(RelicsUp_Level_Num[1] !=26 )
        {
            // The placeholder is hidden again on every redraw, which is harmless once it is
            // already hidden.
            RelicsUp_NoneImage[1].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[1].text = AdjustDataMng.Instance.UIName(66);
            menu.text_Treasure_Ing[1].text = AdjustDataMng.Instance.UIName(84);
            // The first effect line of every relic is 5% per level under UI string 75; for
            // example, level 3 reads "+15%".
            RelicsUp_Information_Text[1].text = "+" + (5 * RelicsUp_Level_Num[1]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // 10% per level here matches RelicsUp_GetCoinUp adding 10 to menu.coin_PlusNum per
            // level; level 3 reads "+30%".
            RelicsUp_Information2_Text[1].text = "+" + (10 * RelicsUp_Level_Num[1]).ToString() + "% " + AdjustDataMng.Instance.UIName(76);
            RelicsUp_Lv_Text[1].text = "LV. " +RelicsUp_Level_Num[1].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[1].text = AdjustDataMng.Instance.UIName(66);
            menu.text_Treasure_Ing[1].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[1].gameObject.SetActive(false);
            // Only the level label changes at the cap; the information texts were set on earlier
            // redraws.
            RelicsUp_Lv_Text[1].text = AdjustDataMng.Instance.UIName(30);
        }
        //----------------------------------------------------2번 착한수사관
        if(RelicsUp_Level_Num[2] == 0)
        {
            menu.text_Treasure_Goods_Name[2].text = "????";
            menu.text_Treasure_Ing[2].text = string.Empty;
            RelicsUp_Information_Text[2].text = "????";
            RelicsUp_Information2_Text[2].text = "????";
            RelicsUp_Lv_Text[2].text = "LV. " +RelicsUp_Level_Num[2].ToString();
        }
        else if(RelicsUp_Level_Num[2] !=26 )
        {
            RelicsUp_NoneImage[2].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[2].text = AdjustDataMng.Instance.UIName(67);
            menu.text_Treasure_Ing[2].text = AdjustDataMng.Instance.UIName(84);
            // The same 5% first line as every relic.
            RelicsUp_Information_Text[2].text = "+" + (5 * RelicsUp_Level_Num[2]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // 3% per level, matching the 3 that RelicsUp_AttackCoolTimeDown adds to
            // objPool.autoBattleDown per level.
            RelicsUp_Information2_Text[2].text = "+" + (3 * RelicsUp_Level_Num[2]).ToString() +"% " + AdjustDataMng.Instance.UIName(77);
            RelicsUp_Lv_Text[2].text = "LV. " +RelicsUp_Level_Num[2].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[2].text = AdjustDataMng.Instance.UIName(67);
            menu.text_Treasure_Ing[2].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[2].gameObject.SetActive(false);
            RelicsUp_Lv_Text[2].text = AdjustDataMng.Instance.UIName(30);
        }
        //-------------------------------------------------------3번 스릴관람
        if(RelicsUp_Level_Num[3] == 0)
        {
            menu.text_Treasure_Goods_Name[3].text = "????";
            menu.text_Treasure_Ing[3].text = string.Empty;
            RelicsUp_Information_Text[3].text = "????";
            RelicsUp_Information2_Text[3].text = "????";            
            RelicsUp_Lv_Text[3].text = "LV. " +RelicsUp_Level_Num[3].ToString();
        }
        else if(RelicsUp_Level_Num[3] !=26 )
        {
            RelicsUp_NoneImage[3].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[3].text = AdjustDataMng.Instance.UIName(68);
            menu.text_Treasure_Ing[3].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_Information_Text[3].text = "+" + (5 * RelicsUp_Level_Num[3]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // 10% per level, matching the 10 that RelicsUp_CriticalDamageUp adds to
            // objPool.criticalDamageNum.
            RelicsUp_Information2_Text[3].text = "+" + (10 * RelicsUp_Level_Num[3]) + "% "  + AdjustDataMng.Instance.UIName(78);
            RelicsUp_Lv_Text[3].text = "LV. " +RelicsUp_Level_Num[3].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[3].text = AdjustDataMng.Instance.UIName(68);
            menu.text_Treasure_Ing[3].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[3].gameObject.SetActive(false);
            RelicsUp_Lv_Text[3].text = AdjustDataMng.Instance.UIName(30);
        }
        //-------------------------------------------------------4번 리본사수
        if(RelicsUp_Level_Num[4] == 0)
        {
            menu.text_Treasure_Goods_Name[4].text = "????";
            menu.text_Treasure_Ing[4].text = string.Empty;
            RelicsUp_Information_Text[4].text = "????";
            RelicsUp_Information2_Text[4].text = "????";            
            RelicsUp_Lv_Text[4].text = "LV. " +RelicsUp_Level_Num[4].ToString();
        }
        else if(RelicsUp_Level_Num[4] !=26 )
        {
            RelicsUp_NoneImage[4].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[4].text = AdjustDataMng.Instance.UIName(69);
            menu.text_Treasure_Ing[4].text = AdjustDataMng.Instance.UIName(84);
            // First line of relic 4, the usual 5% per level.
            RelicsUp_Information_Text[4].text = "+" + (5 * RelicsUp_Level_Num[4]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // Both lines of relic 4 use UI string 75 at 5% per level, and RelicsUp_AttackUp adds 5
            // to objPool.atkUpNum twice per level.
            RelicsUp_Information2_Text[4].text = "+" + (5 * RelicsUp_Level_Num[4]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            RelicsUp_Lv_Text[4].text = "LV. " +RelicsUp_Level_Num[4].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[4].text = AdjustDataMng.Instance.UIName(69);
            menu.text_Treasure_Ing[4].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[4].gameObject.SetActive(false);
            RelicsUp_Lv_Text[4].text = AdjustDataMng.Instance.UIName(30);
        }
        //-------------------------------------------------------5번 쫄쪼글 바지씨
        if(RelicsUp_Level_Num[5] == 0)
        {
            menu.text_Treasure_Goods_Name[5].text = "????";
            menu.text_Treasure_Ing[5].text = string.Empty;
            RelicsUp_Information_Text[5].text = "????";
            RelicsUp_Information2_Text[5].text = "????";
            RelicsUp_Lv_Text[5].text = "LV. " +RelicsUp_Level_Num[5].ToString();
        }
        else if(RelicsUp_Level_Num[5] !=26 )
        {
            RelicsUp_NoneImage[5].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[5].text = AdjustDataMng.Instance.UIName(70);
            menu.text_Treasure_Ing[5].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_Information_Text[5].text = "+" + (5 * RelicsUp_Level_Num[5]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // Second line of relic 5: 1% per level under UI string 79.
            RelicsUp_Information2_Text[5].text = "+" + RelicsUp_Level_Num[5].ToString() + "% " + AdjustDataMng.Instance.UIName(79);
            RelicsUp_Lv_Text[5].text = "LV. " +RelicsUp_Level_Num[5].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[5].text = AdjustDataMng.Instance.UIName(70);
            menu.text_Treasure_Ing[5].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[5].gameObject.SetActive(false);
            RelicsUp_Lv_Text[5].text = AdjustDataMng.Instance.UIName(30);
        }
        //-------------------------------------------------------6번 스핑크스
        if(RelicsUp_Level_Num[6] == 0)
        {
            menu.text_Treasure_Goods_Name[6].text = "????";
            menu.text_Treasure_Ing[6].text = string.Empty;
            RelicsUp_Information_Text[6].text = "????";
            RelicsUp_Information2_Text[6].text = "????";
            RelicsUp_Lv_Text[6].text = "LV. " +RelicsUp_Level_Num[6].ToString();
        }
        else if(RelicsUp_Level_Num[6] !=26 )
        {
            RelicsUp_NoneImage[6].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[6].text = AdjustDataMng.Instance.UIName(71);
            menu.text_Treasure_Ing[6].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_Information_Text[6].text = "+" + (5 * RelicsUp_Level_Num[6]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // Second line of relic 6: 2% per level under UI string 80.
            RelicsUp_Information2_Text[6].text = "+" + (2 * RelicsUp_Level_Num[6]).ToString() +"% " +  AdjustDataMng.Instance.UIName(80);
            RelicsUp_Lv_Text[6].text = "LV. " +RelicsUp_Level_Num[6].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[6].text = AdjustDataMng.Instance.UIName(71);
            menu.text_Treasure_Ing[6].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[6].gameObject.SetActive(false);
            RelicsUp_Lv_Text[6].text = AdjustDataMng.Instance.UIName(30);
        }
        //--------------------------------------------------------7번 용광로
        if(RelicsUp_Level_Num[7] == 0)
        {
            menu.text_Treasure_Goods_Name[7].text = "????";
            menu.text_Treasure_Ing[7].text = string.Empty;
            RelicsUp_Information_Text[7].text = "????";
            RelicsUp_Information2_Text[7].text = "????";
            RelicsUp_Lv_Text[7].text = "LV. " +RelicsUp_Level_Num[7].ToString();
        }
        else if(RelicsUp_Level_Num[7] !=26 )
        {
            RelicsUp_NoneImage[7].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[7].text = AdjustDataMng.Instance.UIName(72);
            menu.text_Treasure_Ing[7].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_Information_Text[7].text = "+" + (5 * RelicsUp_Level_Num[7]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // 2% per level, matching the 2 that RelicsUp_SpinnerSpeedUp adds to
            // objPool.moveSpeedUp.
            RelicsUp_Information2_Text[7].text = "+" + (2 * RelicsUp_Level_Num[7]).ToString() + "% " + AdjustDataMng.Instance.UIName(81);
            RelicsUp_Lv_Text[7].text = "LV. " +RelicsUp_Level_Num[7].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[7].text = AdjustDataMng.Instance.UIName(72);
            menu.text_Treasure_Ing[7].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[7].gameObject.SetActive(false);
            RelicsUp_Lv_Text[7].text = AdjustDataMng.Instance.UIName(30);
        }
        //--------------------------------------------------------8번 싱싱 해루동이
        if (RelicsUp_Level_Num[8] == 0)
        {
            menu.text_Treasure_Goods_Name[8].text = "????";
            menu.text_Treasure_Ing[8].text = string.Empty;
            RelicsUp_Information_Text[8].text = "????";
            RelicsUp_Information2_Text[8].text = "????";
            RelicsUp_Lv_Text[8].text = "LV. " + RelicsUp_Level_Num[8].ToString();
        }
        else if (RelicsUp_Level_Num[8] != 26)
        {
            RelicsUp_NoneImage[8].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[8].text = AdjustDataMng.Instance.UIName(73);
            menu.text_Treasure_Ing[8].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_Information_Text[8].text = "+" + (5 * RelicsUp_Level_Num[8]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // 1% per level, matching the single step that RelicsUp_FastGlowUp adds to
            // menu.fastGlowNum.
            RelicsUp_Information2_Text[8].text = "+" + RelicsUp_Level_Num[8].ToString() + "% " + AdjustDataMng.Instance.UIName(82);
            RelicsUp_Lv_Text[8].text = "LV. " + RelicsUp_Level_Num[8].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[8].text = AdjustDataMng.Instance.UIName(73);
            menu.text_Treasure_Ing[8].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[8].gameObject.SetActive(false);
            RelicsUp_Lv_Text[8].text = AdjustDataMng.Instance.UIName(30);
        }
        //--------------------------------------------------------9번 선수 5k
        if (RelicsUp_Level_Num[9] == 0)
        {
            menu.text_Treasure_Goods_Name[9].text = "????";
            menu.text_Treasure_Ing[9].text = string.Empty;
            RelicsUp_Information_Text[9].text = "????";
            RelicsUp_Information2_Text[9].text = "????";
            RelicsUp_Lv_Text[9].text = "LV. " + RelicsUp_Level_Num[9].ToString();
        }
        else if (RelicsUp_Level_Num[9] != 26)
        {
            RelicsUp_NoneImage[9].gameObject.SetActive(false);
            menu.text_Treasure_Goods_Name[9].text = AdjustDataMng.Instance.UIName(74);
            menu.text_Treasure_Ing[9].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_Information_Text[9].text = "+" + (5 * RelicsUp_Level_Num[9]).ToString() + "% " + AdjustDataMng.Instance.UIName(75);
            // 2% per level, matching the 2 that RelicsUp_SpinnerPlayCoinUp adds to
            // objPool.plusScoreNum.
            RelicsUp_Information2_Text[9].text = "+" + (2 * RelicsUp_Level_Num[9]).ToString() + "% " + AdjustDataMng.Instance.UIName(83);
            RelicsUp_Lv_Text[9].text = "LV. " + RelicsUp_Level_Num[9].ToString();
        }
        else
        {
            menu.text_Treasure_Goods_Name[9].text = AdjustDataMng.Instance.UIName(74);
            menu.text_Treasure_Ing[9].text = AdjustDataMng.Instance.UIName(84);
            RelicsUp_NoneImage[9].gameObject.SetActive(false);
            // Relic 9 at the cap; the information lines keep their level-25 text.
            RelicsUp_Lv_Text[9].text = AdjustDataMng.Instance.UIName(30);
        }
    } // Shop_RelicsUp_Update ()

    // ★랜덤유물

    public void RelicsUp_RandomBox() // ★유물 랜덤상자
    {
        // Starts a relic draw. The 200-diamond cost is checked here but taken only after the
        // opening animation, and only if the drawn relic is below its cap.
        SoundMgr.inst.ShotSound(0);
        // At 199 diamonds or fewer, popup 2 is shown and nothing is drawn.
        if (menu.diamond_NowNum >= 200) // 비용이 자원 <=
        {
            // The box's button is disabled for the length of the draw, so repeated taps cannot
            // start a second draw before RelicEffectDelay re-enables it.
            menu.relicEffect.GetComponentInParent<Button>().enabled = false;
            // Random.Range with int arguments excludes 10, so the drawn relic is 1 to 9, each with
            // equal chance.
            int randomData = UnityEngine.Random.Range(1, 10);
            SoundMgr.inst.ShotSound(4);
            // Started by name with the relic index as its single argument, so RelicEffectDelay
            // must keep its name and its int parameter.
            StartCoroutine("RelicEffectDelay", randomData);
        }
        else
        {
            menu.NoticePopUp(2);
        }
    }
    /// <summary>
    /// Plays the box's "open" animation and waits for it to finish. It then charges the diamonds,
    /// applies the drawn relic, and fills the relic popup from the texts that the relic method just
    /// redrew. The box button stays disabled for the whole sequence.
    /// </summary>
    IEnumerator RelicEffectDelay(int relicvalue)
    {
        TrackEntry track = menu.relicEffect.AnimationState.SetAnimation(0, "open", false);
        // Waits until the Spine track finishes, so the reward is not shown while the box is still
        // opening.
        yield return new WaitForSpineAnimationComplete(track);

        // Queues a looping idle after the open animation, with no delay.
        menu.relicEffect.AnimationState.AddAnimation(0, "idle", true, 0);

        // A relic already at 26 costs nothing, and its method below makes no change, but the popup
        // still shows.
        if (RelicsUp_Level_Num[relicvalue] < 26)
            menu.diamond_NowNum -= 200;
        // Runs whether or not anything was charged, refreshing the diamond label either way.
        GoodSave_Diamond();
        // Each relic method checks its own cap, raises its level and stats, redraws the relic
        // panel and saves.
        if (relicvalue == 0)
        {
            RelicsUp_SpinnerTwins(); // 쌍둥이
        }
        else if (relicvalue == 1)
        {
            RelicsUp_GetCoinUp(); // 획득누
        }
        else if (relicvalue == 2)
        {
            RelicsUp_AttackCoolTimeDown(); // 자동공격 누.
        }
        else if (relicvalue == 3)
        {
            RelicsUp_CriticalDamageUp(); // 치명타데미지 누.
        }
        else if (relicvalue == 4)
        {
            RelicsUp_AttackUp(); // 자동공격 누.
        }
        else if (relicvalue == 5)
        {
            RelicsUp_EnemyHpDown(); // 적체력 누.
        }
        else if (relicvalue == 6)
        {
            RelicsUp_CriticalOnUp();  // 치명타 확률
        }
        else if (relicvalue == 7)
        {
            RelicsUp_SpinnerSpeedUp(); // 스피너 속도
        }
        else if (relicvalue == 8)
        {
            RelicsUp_FastGlowUp(); // 패스트글로우
        }
        else if (relicvalue == 9)
        {
            RelicsUp_SpinnerPlayCoinUp(); // 스누발 획득
        }


        // A level of exactly 1 after the relic method ran means this draw was the first copy, so
        // the "new" wording (UI string 86) is used instead of the "upgrade" wording (UI string
        // 85).
        if (RelicsUp_Level_Num[relicvalue] == 1) // 만약에 신규로 습득했을 시
        {
            // The relic's name comes from its name text on the panel, so that text has to be
            // filled in for the popup to read correctly.
            popUp_RelicIndex.text = AdjustDataMng.Instance.UIName(86) + "\n" + RelicsUp_Name_Text[relicvalue].text;
        }
        else
        {
            popUp_RelicIndex.text = AdjustDataMng.Instance.UIName(85) + "\n" + RelicsUp_Name_Text[relicvalue].text;
        }

        menu.successEffect.gameObject.SetActive(true);
        menu.successEffect.AnimationState.SetAnimation(0, "idle", false);
        popUp_RelicImage.sprite = relicsImage[relicvalue];
        // The popup's second line copies the second effect line that Shop_RelicsUp_Update just
        // wrote; for a capped relic it is the level-25 text.
        popUp_RelicName.text = "LV. " + RelicsUp_Level_Num[relicvalue].ToString() + "\n" + RelicsUp_Information2_Text[relicvalue].text;
        menu.resultUI.SetActive(true);
        menu.resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(true);
        menu.resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
        menu.resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
        // Re-enabled only at the very end, after the popup is up.
        menu.relicEffect.GetComponentInParent<Button>().enabled = true;
    }

    /// <summary>
    /// Closes the result popup. If the tutorial is at step 11, it also grants 1000 coins, opens the
    /// review popup, moves the tutorial to step 12, places the tutorial text above the spinner
    /// button, and shows the tutorial three seconds later. Otherwise, in a game scene above 1, it
    /// calls menu.UI_Clear_Back.
    /// </summary>
    public void PopUpOut() // 아이템 획득 팝업
    {
        SoundMgr.inst.ShotSound(0);

        // The popup closes first on every path, including the tutorial path.
        menu.resultUI.SetActive(false); // 바로 팝업 닫기

        // Step 11 is set by TutoDelayGo after the first spinner upgrade, so this branch runs only
        // once, on the next popup close.
        if (menu.tutoNum == 11)
        {
            // Coins are granted by a coroutine on play started by name, with 1000 as its argument.
            play.StartCoroutine("GetCoin", 1000);

            menu.ui_ReviewPopUp.SetActive(true);

            menu.tutoNum = 12;
            PlayerPrefs.SetInt("TutorialNum", menu.tutoNum);
            PlayerPrefs.Save();

            // The text is placed 210 world units above the spinner button, and the Spine base is
            // then moved to the text's position.
            Vector3 tutoTextPos = menu.spinner_GetBtn.transform.position;
            tutoTextPos.y += 210f;
            menu.tutoText.transform.position = tutoTextPos;
            menu.tutoText.text = AdjustDataMng.Instance.UIName(162);
            menu.tutoSpainBase.transform.position = menu.tutoText.transform.position;
            menu.tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
            // TutoLast waits three seconds before calling menu.TutorialOn.
            StartCoroutine("TutoLast");
        }
        else if (menu.gameScene > 1)
        {
            // Only scenes above 1 get this background handling.
            menu.UI_Clear_Back(); // 01_20210426_백그라운드 처리
        }
    }
    /// <summary>
    /// Delays menu.TutorialOn by three seconds after the step-12 setup in PopUpOut.
    /// </summary>
    IEnumerator TutoLast()
    {
        // WaitForSeconds uses scaled time, so a time scale of 0 would stall this wait.
        yield return new WaitForSeconds(3);
        menu.TutorialOn();
    }

    public void RelicsUp_SpinnerTwins() // 쌍둥이의 선물
    {
        
    }
    /// <summary>
    /// Relic 1, capped at 26: each level adds 10 to menu.coin_PlusNum and 5 to objPool.atkUpNum.
    /// </summary>
    public void RelicsUp_GetCoinUp() // 노가다 소년
    {
        SoundMgr.inst.ShotSound(0);
        // At 26, nothing changes, although RelicEffectDelay has already skipped the charge.
        if (RelicsUp_Level_Num[1] < 26)
        {
            RelicsUp_Level_Num[1]++;
            menu.coin_PlusNum += 10;
            objPool.atkUpNum += 5;

            // The battle panel is redrawn because battle slot 9 at its cap shows the coin_PlusNum
            // total that this relic just raised.
            Shop_BattleUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 1, RelicsUp_Level_Num[1]);
            PlayerPrefs.SetFloat("CoinUp", menu.coin_PlusNum);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();

            // The relic panel is redrawn after saving; it reads only the in-memory levels.
            Shop_RelicsUp_Update();         // shop 업데이트
        }
        else
        {
            
        }
    }
    /// <summary>
    /// Relic 2: each level adds 3 to objPool.autoBattleDown and 5 to objPool.atkUpNum, up to level
    /// 26.
    /// </summary>
    public void RelicsUp_AttackCoolTimeDown() // 자동 사수
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[2] < 26)
        {
            RelicsUp_Level_Num[2]++;
            // Shares the AutoBattleDown total with battle-up slot 10.
            objPool.autoBattleDown += 3;
            objPool.atkUpNum += 5f;

            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 2, RelicsUp_Level_Num[2]);
            PlayerPrefs.SetFloat("AutoBattleDown", objPool.autoBattleDown);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
           
        }
    }
    /// <summary>
    /// Relic 3: each level adds 10 to objPool.criticalDamageNum and 5 to objPool.atkUpNum, up to
    /// level 26.
    /// </summary>
    public void RelicsUp_CriticalDamageUp() // 훈련받은 로봇
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[3] < 26)
        {
            RelicsUp_Level_Num[3]++;
            // Shares the CriticalDamage total with battle-up slots 4 and 8.
            objPool.criticalDamageNum += 10;
            objPool.atkUpNum += 5;

            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 3, RelicsUp_Level_Num[3]);
            PlayerPrefs.SetFloat("CriticalDamage", objPool.criticalDamageNum);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
             
        }
    }
    /// <summary>
    /// Relic 4: each level adds 10 to objPool.atkUpNum in two steps of 5, up to level 26, giving
    /// 260 in total.
    /// </summary>
    public void RelicsUp_AttackUp() // 리본 사수
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[4] < 26)
        {
            RelicsUp_Level_Num[4]++;
            // The second step of 5 gives this relic's second effect line, which the shop shows as
            // a separate 5% per level.
            objPool.atkUpNum += 5f;
            objPool.atkUpNum += 5f;

            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 4, RelicsUp_Level_Num[4]);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
            
        }
    }
    /// <summary>
    /// Relic 5: each level adds 2 to objPool.enemyHpDown and 5 to objPool.atkUpNum, up to level 26.
    /// </summary>
    public void RelicsUp_EnemyHpDown() // 쫄쪼글 바지씨
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[5] < 26)
        {
            RelicsUp_Level_Num[5]++;
            // Saved as a float under EnemyHpDown.
            objPool.enemyHpDown += 2;
            objPool.atkUpNum += 5;

            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 5, RelicsUp_Level_Num[5]);
            PlayerPrefs.SetFloat("EnemyHpDown", objPool.enemyHpDown);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
             
        }
    }
    /// <summary>
    /// Relic 6: each level adds 1 to objPool.criticalOnNum and 5 to objPool.atkUpNum, up to level
    /// 26.
    /// </summary>
    public void RelicsUp_CriticalOnUp() // 스핑크스
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[6] < 26)
        {
            RelicsUp_Level_Num[6]++;
            // Shares the CriticalOn total with battle-up slots 3 and 7.
            objPool.criticalOnNum++;
            objPool.atkUpNum += 5;

            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 6, RelicsUp_Level_Num[6]);
            PlayerPrefs.SetFloat("CriticalOn", objPool.criticalOnNum);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
             
        }
    }
    /// <summary>
    /// Relic 7: each level adds 2 to objPool.moveSpeedUp and 5 to objPool.atkUpNum, up to level 26.
    /// </summary>
    public void RelicsUp_SpinnerSpeedUp() // 용광로
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[7] < 26)
        {
            RelicsUp_Level_Num[7]++;
            // moveSpeedUp is an int, since it is saved with SetInt as MoveSpeedUp.
            objPool.moveSpeedUp += 2;
            objPool.atkUpNum += 5;

            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 7, RelicsUp_Level_Num[7]);
            // Level 10 leaves 20 from this relic.
            PlayerPrefs.SetInt("MoveSpeedUp", objPool.moveSpeedUp);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
             
        }
    }
    /// <summary>
    /// Relic 8: each level adds 1 to menu.fastGlowNum and 5 to objPool.atkUpNum, and switches fast
    /// glow on if it is off, up to level 26.
    /// </summary>
    public void RelicsUp_FastGlowUp() // 싱싱 해루동이
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[8] < 26)
        {
            RelicsUp_Level_Num[8]++;
            // Shares FastGlowNum with assistant slots 7 and 9.
            menu.fastGlowNum ++;
            objPool.atkUpNum += 5;

            // 먹이기 색칠
            if (menu.fastGlow == false) { menu.FastGlowBtn(); }

            // The redraw comes after the effect is switched on and before the save, as in the
            // other relic methods.
            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 8, RelicsUp_Level_Num[8]);
            PlayerPrefs.SetInt("FastGlowNum", menu.fastGlowNum);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
             
        }
    }
    /// <summary>
    /// Relic 9: each level adds 2 to objPool.plusScoreNum and 5 to objPool.atkUpNum, up to level
    /// 26.
    /// </summary>
    public void RelicsUp_SpinnerPlayCoinUp() // 선수 5k
    {
        SoundMgr.inst.ShotSound(0);
        if (RelicsUp_Level_Num[9] < 26)
        {
            RelicsUp_Level_Num[9]++;
            // Saved as an int under PlusScoreNum.
            objPool.plusScoreNum += 2;
            objPool.atkUpNum += 5;

            Shop_RelicsUp_Update();         // shop 업데이트
            PlayerPrefs.SetInt("RelicsUp_Level" + 9, RelicsUp_Level_Num[9]);
            PlayerPrefs.SetInt("PlusScoreNum", objPool.plusScoreNum);
            PlayerPrefs.SetFloat("AtkUp", objPool.atkUpNum);
            PlayerPrefs.Save();
        }
        else
        {
             
        }
    }



    // 도전과제

    public void Achievements_Update()
    {
        // Redraws the 12 counter missions: combine, destroy, auto-battle and coin-job, each at
        // three targets. A mission at or above its target gets an enabled button with the On
        // sprite and turns on menu.newNotice. The diamond save runs first because every claim
        // method adds diamonds and then calls this, so this is where the reward is persisted.
        GoodSave_Diamond();
        // The label reads count / target, for example "30 / 50".
        Achievements_MissionNum[0].text = objPool.Achievements_Combine_Easy.ToString() + " / 50";
        // The integer division truncates to whole percent before scaling: 25 of 50 gives 2500 / 50
        // = 50 and a fill of 0.5, while 7 of 300 gives 700 / 300 = 2 and a fill of 0.02. Counts
        // above the target give a fill above 1, which Image clamps.
        Achievements_MissionBar[0].fillAmount = (100 * objPool.Achievements_Combine_Easy) / 50 * 0.01f;
        // The button is enabled at the target or above, so a count of 130 can still be claimed
        // after one claim leaves 80.
        if(objPool.Achievements_Combine_Easy >= 50)
        {
            // Only an enabled Button takes clicks, so the claim methods are reached only at or
            // above the target.
            Achievements_RewardBtn[0].enabled = true;
            Achievements_RewardBtn[0].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            // Below the target, the button is disabled and shows the Off sprite. newNotice is not
            // turned off here, only in the claim methods.
            Achievements_RewardBtn[0].enabled = false;
            Achievements_RewardBtn[0].GetComponent<Image>().sprite = Achievements_Off;
        }
        //
        Achievements_MissionNum[1].text = objPool.Achievements_Combine_Normal.ToString() + " / 200";
        // The normal combine target is 200; for example, 150 gives 15000 / 200 = 75 and a fill of
        // 0.75.
        Achievements_MissionBar[1].fillAmount = (100 * objPool.Achievements_Combine_Normal) / 200 * 0.01f;
        if (objPool.Achievements_Combine_Normal >= 200)
        {
            Achievements_RewardBtn[1].enabled = true;
            Achievements_RewardBtn[1].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[1].enabled = false;
            Achievements_RewardBtn[1].GetComponent<Image>().sprite = Achievements_Off;
        }
        //
        Achievements_MissionNum[2].text = objPool.Achievements_Combine_Hard.ToString() + " / 800";
        Achievements_MissionBar[2].fillAmount = (100 * objPool.Achievements_Combine_Hard) / 800 * 0.01f;
        if (objPool.Achievements_Combine_Hard >= 800)
        {
            Achievements_RewardBtn[2].enabled = true;
            Achievements_RewardBtn[2].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[2].enabled = false;
            Achievements_RewardBtn[2].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[3].text = objPool.Achievements_Destroy_Easy.ToString() + " / 300";
        Achievements_MissionBar[3].fillAmount = (100 * objPool.Achievements_Destroy_Easy) / 300 * 0.01f;
        if (objPool.Achievements_Destroy_Easy >= 300)
        {
            Achievements_RewardBtn[3].enabled = true;
            Achievements_RewardBtn[3].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[3].enabled = false;
            Achievements_RewardBtn[3].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[4].text = objPool.Achievements_Destroy_Normal.ToString() + " / 1200";
        // 600 of 1200 gives 60000 / 1200 = 50 and a fill of 0.5.
        Achievements_MissionBar[4].fillAmount = (100 * objPool.Achievements_Destroy_Normal) / 1200 * 0.01f;
        if (objPool.Achievements_Destroy_Normal >= 1200)
        {
            Achievements_RewardBtn[4].enabled = true;
            Achievements_RewardBtn[4].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[4].enabled = false;
            Achievements_RewardBtn[4].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[5].text = objPool.Achievements_Destroy_Hard.ToString() + " / 4800";
        // 100 of 4800 gives 10000 / 4800 = 2 and a fill of only 0.02, since the fraction is
        // truncated.
        Achievements_MissionBar[5].fillAmount = (100 * objPool.Achievements_Destroy_Hard) / 4800 * 0.01f;
        if (objPool.Achievements_Destroy_Hard >= 4800)
        {
            Achievements_RewardBtn[5].enabled = true;
            Achievements_RewardBtn[5].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[5].enabled = false;
            Achievements_RewardBtn[5].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[6].text = objPool.Achievements_AutoBattle_Easy.ToString() + " / 400";
        Achievements_MissionBar[6].fillAmount = (100 * objPool.Achievements_AutoBattle_Easy) / 400 * 0.01f;
        if (objPool.Achievements_AutoBattle_Easy >= 400)
        {
            Achievements_RewardBtn[6].enabled = true;
            Achievements_RewardBtn[6].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[6].enabled = false;
            Achievements_RewardBtn[6].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[7].text = objPool.Achievements_AutoBattle_Normal.ToString() + " / 1600";
        Achievements_MissionBar[7].fillAmount = (100 * objPool.Achievements_AutoBattle_Normal) / 1600 * 0.01f;
        if (objPool.Achievements_AutoBattle_Normal >= 1600)
        {
            Achievements_RewardBtn[7].enabled = true;
            Achievements_RewardBtn[7].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[7].enabled = false;
            Achievements_RewardBtn[7].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[8].text = objPool.Achievements_AutoBattle_Hard.ToString() + " / 6400";
        // The largest target in this method is 6400; 3200 gives a fill of 0.5.
        Achievements_MissionBar[8].fillAmount = (100 * objPool.Achievements_AutoBattle_Hard) / 6400 * 0.01f;
        if (objPool.Achievements_AutoBattle_Hard >= 6400)
        {
            Achievements_RewardBtn[8].enabled = true;
            Achievements_RewardBtn[8].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[8].enabled = false;
            Achievements_RewardBtn[8].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[9].text = objPool.Achievements_CoinjobPlay_Easy.ToString() + " / 50";
        Achievements_MissionBar[9].fillAmount = (100 * objPool.Achievements_CoinjobPlay_Easy) / 50 * 0.01f;
        if (objPool.Achievements_CoinjobPlay_Easy >= 50)
        {
            Achievements_RewardBtn[9].enabled = true;
            Achievements_RewardBtn[9].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[9].enabled = false;
            Achievements_RewardBtn[9].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[10].text = objPool.Achievements_CoinjobPlay_Normal.ToString() + " / 200";
        Achievements_MissionBar[10].fillAmount = (100 * objPool.Achievements_CoinjobPlay_Normal) / 200 * 0.01f;
        if (objPool.Achievements_CoinjobPlay_Normal >= 200)
        {
            Achievements_RewardBtn[10].enabled = true;
            Achievements_RewardBtn[10].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[10].enabled = false;
            Achievements_RewardBtn[10].GetComponent<Image>().sprite = Achievements_Off;
        }

        //
        Achievements_MissionNum[11].text = objPool.Achievements_CoinjobPlay_Hard.ToString() + " / 800";
        Achievements_MissionBar[11].fillAmount = (100 * objPool.Achievements_CoinjobPlay_Hard) / 800 * 0.01f;
        if (objPool.Achievements_CoinjobPlay_Hard >= 800)
        {
            Achievements_RewardBtn[11].enabled = true;
            Achievements_RewardBtn[11].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[11].enabled = false;
            Achievements_RewardBtn[11].GetComponent<Image>().sprite = Achievements_Off;
        }
    } // Achievements_Update ()

    /// <summary>
    /// Same logic for the three play-time missions, with targets of 600, 2400 and 9600. They are
    /// kept apart from Achievements_Update so the play-time counters can be redrawn on their own;
    /// the diamond save comes first for the same reason.
    /// </summary>
    public void Achievements_Update_PlayTime()
    {
        GoodSave_Diamond();
        Achievements_MissionNum[12].text = objPool.Achievements_PlayTime_Easy.ToString() + " / 600";
        // 300 of 600 gives 30000 / 600 = 50 and a fill of 0.5.
        Achievements_MissionBar[12].fillAmount = (100 * objPool.Achievements_PlayTime_Easy) / 600 * 0.01f;
        if (objPool.Achievements_PlayTime_Easy >= 600)
        {
            Achievements_RewardBtn[12].enabled = true;
            Achievements_RewardBtn[12].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[12].enabled = false;
            Achievements_RewardBtn[12].GetComponent<Image>().sprite = Achievements_Off;
        }
        //
        Achievements_MissionNum[13].text = objPool.Achievements_PlayTime_Normal.ToString() + " / 2400";
        Achievements_MissionBar[13].fillAmount = (100 * objPool.Achievements_PlayTime_Normal) / 2400 * 0.01f;
        if (objPool.Achievements_PlayTime_Normal >= 2400)
        {
            Achievements_RewardBtn[13].enabled = true;
            Achievements_RewardBtn[13].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[13].enabled = false;
            Achievements_RewardBtn[13].GetComponent<Image>().sprite = Achievements_Off;
        }
        //
        Achievements_MissionNum[14].text = objPool.Achievements_PlayTime_Hard.ToString() + " / 9600";
        Achievements_MissionBar[14].fillAmount = (100 * objPool.Achievements_PlayTime_Hard) / 9600 * 0.01f;
        if (objPool.Achievements_PlayTime_Hard >= 9600)
        {
            Achievements_RewardBtn[14].enabled = true;
            Achievements_RewardBtn[14].GetComponent<Image>().sprite = Achievements_On;

            // 미션 도달 인식
            menu.newNotice.SetActive(true);
        }
        else
        {
            Achievements_RewardBtn[14].enabled = false;
            Achievements_RewardBtn[14].GetComponent<Image>().sprite = Achievements_Off;
        }
    } // Achievements_Update_PlayTime ()

    /// <summary>
    /// Claims the easy combine mission. It subtracts the target instead of zeroing the count, so
    /// any surplus carries into the next round, and adds 1 diamond. This assumes the count is at
    /// least 50, which the button's enabled state enforces.
    /// </summary>
    public void Achievements_Combine_Easy()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        // Example: 130 becomes 80, which is still at or above 50, so the redraw below keeps the
        // button enabled.
        objPool.Achievements_Combine_Easy -= 50;
        // The diamond is not saved here; Achievements_Update calls GoodSave_Diamond.
        menu.diamond_NowNum++;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        // newNotice was just turned off, and this redraw turns it back on if any other mission is
        // still complete.
        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_Combine_Easy", objPool.Achievements_Combine_Easy);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The same claim pattern with a 200 target and 3 diamonds.
    /// </summary>
    public void Achievements_Combine_Normal()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_Combine_Normal -= 200;
        menu.diamond_NowNum += 3;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_Combine_Normal", objPool.Achievements_Combine_Normal);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The same claim pattern with an 800 target and 10 diamonds; the reward tiers are 1, 3 and 10
    /// across easy, normal and hard.
    /// </summary>
    public void Achievements_Combine_Hard()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_Combine_Hard -= 800;
        menu.diamond_NowNum += 10;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_Combine_Hard", objPool.Achievements_Combine_Hard);
        PlayerPrefs.Save();
    }
    public void Achievements_Destroy_Easy()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_Destroy_Easy -= 300;
        menu.diamond_NowNum++;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_Destroy_Easy", objPool.Achievements_Destroy_Easy);
        PlayerPrefs.Save();
    }
    public void Achievements_Destroy_Normal()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_Destroy_Normal -= 1200;
        menu.diamond_NowNum += 3;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_Destroy_Normal", objPool.Achievements_Destroy_Normal);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The destroy hard claim: 4800 subtracted, 10 diamonds.
    /// </summary>
    public void Achievements_Destroy_Hard()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_Destroy_Hard -= 4800;
        menu.diamond_NowNum += 10;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_Destroy_Hard", objPool.Achievements_Destroy_Hard);
        PlayerPrefs.Save();
    }
    public void Achievements_AutoBattle_Easy()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_AutoBattle_Easy -= 400;
        menu.diamond_NowNum ++;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_AutoBattle_Easy", objPool.Achievements_AutoBattle_Easy);
        PlayerPrefs.Save();
    }
    public void Achievements_AutoBattle_Normal()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_AutoBattle_Normal -= 1600;
        menu.diamond_NowNum += 3;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_AutoBattle_Normal", objPool.Achievements_AutoBattle_Normal);
        PlayerPrefs.Save();
    }
    public void Achievements_AutoBattle_Hard()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_AutoBattle_Hard -= 6400;
        menu.diamond_NowNum += 10;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_AutoBattle_Hard", objPool.Achievements_AutoBattle_Hard);
        PlayerPrefs.Save();
    }
    public void Achievements_CoinjobPlay_Easy()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_CoinjobPlay_Easy -= 50;
        menu.diamond_NowNum ++;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_CoinjobPlay_Easy", objPool.Achievements_CoinjobPlay_Easy);
        PlayerPrefs.Save();
    }
    public void Achievements_CoinjobPlay_Normal()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_CoinjobPlay_Normal -= 200;
        menu.diamond_NowNum += 3;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_CoinjobPlay_Normal", objPool.Achievements_CoinjobPlay_Normal);
        PlayerPrefs.Save();
    }
    public void Achievements_CoinjobPlay_Hard()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_CoinjobPlay_Hard -= 800;
        menu.diamond_NowNum += 10;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update();
        PlayerPrefs.SetInt("Achievements_CoinjobPlay_Hard", objPool.Achievements_CoinjobPlay_Hard);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The play-time claims redraw through Achievements_Update_PlayTime, which also saves the
    /// diamonds; 600 is subtracted here and 1 diamond added.
    /// </summary>
    public void Achievements_PlayTime_Easy()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_PlayTime_Easy -= 600;
        menu.diamond_NowNum++;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        // Redraws only the play-time missions; the other 12 buttons keep their state.
        Achievements_Update_PlayTime();
        PlayerPrefs.SetInt("Achievements_PlayTime_Easy", objPool.Achievements_PlayTime_Easy);
        PlayerPrefs.Save();
    }
    public void Achievements_PlayTime_Normal()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_PlayTime_Normal -= 2400;
        menu.diamond_NowNum += 3;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update_PlayTime();
        PlayerPrefs.SetInt("Achievements_PlayTime_Normal", objPool.Achievements_PlayTime_Normal);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The play-time hard claim: 9600 subtracted, 10 diamonds.
    /// </summary>
    public void Achievements_PlayTime_Hard()
    {
        SoundMgr.inst.ShotSound(0);
        SoundMgr.inst.ShotSound(5);
        objPool.Achievements_PlayTime_Hard -= 9600;
        menu.diamond_NowNum += 10;

        // 미션 도달 인식
        menu.newNotice.SetActive(false);

        Achievements_Update_PlayTime();
        PlayerPrefs.SetInt("Achievements_PlayTime_Hard", objPool.Achievements_PlayTime_Hard);
        PlayerPrefs.Save();
    }



    // 캐시샵
    
    public void CashShop_AdsSkip()
    {
        // Starts store product 1; BuyCash case In01 handles the grant, which involves no diamonds.
        SoundMgr.inst.ShotSound(0);

        // Only the purchase is started here; nothing is granted until BuyCash runs.
        pluginManager.Payment(1);
    }
    /// <summary>
    /// Starts store product 2. The 6000 recorded here equals what BuyCash grants for In02, and each
    /// later CashShop method likewise records the amount its matching In0N case grants.
    /// </summary>
    public void CashShop_DiamondPackage()
    {
        SoundMgr.inst.ShotSound(0);
        // buyDiamondNum is overwritten by each purchase button, so it holds only the last product
        // chosen.
        buyDiamondNum = 6000;
        // Product numbers 1 to 9 line up with the case strings In01 to In09 in BuyCash.
        pluginManager.Payment(2);
    }
    public void CashShop_DiamondPackage2()
    {
        SoundMgr.inst.ShotSound(0);
        buyDiamondNum = 18000;
        pluginManager.Payment(3);
    }
    /// <summary>
    /// Product 4 grants 110, the amount In04 adds.
    /// </summary>
    public void CashShop_Diamond100()
    {
        SoundMgr.inst.ShotSound(0);
        buyDiamondNum = 110;
        pluginManager.Payment(4);
    }
    public void CashShop_Diamond500()
    {
        SoundMgr.inst.ShotSound(0);
        buyDiamondNum = 600;
        pluginManager.Payment(5);
    }
    public void CashShop_Diamond1000()
    {
        SoundMgr.inst.ShotSound(0);
        buyDiamondNum = 1300;
        pluginManager.Payment(6);
    }
    public void CashShop_Diamond2000()
    {
        SoundMgr.inst.ShotSound(0);
        buyDiamondNum = 2800;
        pluginManager.Payment(7);
    }
    public void CashShop_Diamond4000()
    {
        SoundMgr.inst.ShotSound(0);
        buyDiamondNum = 6000;
        pluginManager.Payment(8);
    }
    /// <summary>
    /// Product 9 grants 12800, the amount In09 adds.
    /// </summary>
    public void CashShop_Diamond8000()
    {
        SoundMgr.inst.ShotSound(0);
        buyDiamondNum = 12800;
        pluginManager.Payment(9);
    }


    /// <summary>
    /// Grants a completed purchase by its product id string. In01 removes ads, In02 and In03 are
    /// one-time diamond packages that are greyed out afterwards, and In04 to In09 only add
    /// diamonds. The purchase popup opens for every call, including an id that matches no case.
    /// </summary>
    public void BuyCash(string buyValue)
    {
        // Ids are matched exactly, including case; any other string grants nothing.
        switch(buyValue)
        {
            // GameObject.Find returns only an active object named "Ads", and that object must
            // carry an Ads component, or the call throws before the flag is saved.
            case "In01": // 광고제거
                // 광고없애기
                GameObject.Find("Ads").GetComponent<Ads>().AdsOut();

                // Start reads this flag to grey out the button on later launches.
                PlayerPrefs.SetInt("CashShop_AdsOut_BuyOK", 1);
                PlayerPrefs.Save();
                shop_OneBuy[0].enabled = false;
                shop_OneBuy[0].image.color = new Color(0.25f, 0.25f, 0.25f, 1f);
            break;
            
            // The package's diamonds are saved before its one-time flag, and the button is then
            // disabled for the rest of the session.
            case "In02":

                // The amount is added and saved immediately through GoodSave_Diamond.
                menu.diamond_NowNum += 6000;
                GoodSave_Diamond();

                // Start reads this flag to grey out the button on later launches.
                PlayerPrefs.SetInt("CashShop_DiamondPackage_BuyOK", 1);
                PlayerPrefs.Save();
                shop_OneBuy[1].enabled = false;
                shop_OneBuy[1].image.color = new Color(0.25f, 0.25f, 0.25f, 1f);
            break;
            
            case "In03":
                
                menu.diamond_NowNum += 18000;
                GoodSave_Diamond();

                PlayerPrefs.SetInt("CashShop_DiamondPackage2_BuyOK", 1);
                PlayerPrefs.Save();
                shop_OneBuy[2].enabled = false;
                shop_OneBuy[2].image.color = new Color(0.25f, 0.25f, 0.25f, 1f);
            break;

            // In04 to In09 are repeatable: no flag is set and no button is disabled.
            case "In04":
                // 다이아 100 줍기
                menu.diamond_NowNum += 110;
                GoodSave_Diamond();
            break;

            case "In05":
                // 다이아 500 줍기
                menu.diamond_NowNum += 600;
                GoodSave_Diamond();
            break;

            case "In06":
                // 다이아 1000 줍기

                menu.diamond_NowNum += 1300;
                GoodSave_Diamond();
            break;

            case "In07":
                // 다이아 2000 줍기
                menu.diamond_NowNum += 2800;
                GoodSave_Diamond();
            break;

            case "In08":
                // 다이아 4000 줍기
                menu.diamond_NowNum += 6000;
                GoodSave_Diamond();
            break;

            case "In09":
                // 다이아 8000 줍기
                menu.diamond_NowNum += 12800;
                GoodSave_Diamond();
            break;
        }
        // Shown after every id, with or without a matching case.
        purchasePopUp.SetActive(true);
    }

    /// <summary>
    /// Closes the popup that BuyCash opened.
    /// </summary>
    public void PurchasePopUpOut()
    {
        purchasePopUp.SetActive(false);
    }
}
