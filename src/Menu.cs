/*
 * Runs the main game screen. It localizes every label and font, steps a new player through a
 * numbered tutorial, and moves between the combine board, the menu panels and the coin job,
 * battle, plus and roulette modes, keeping the current screen in gameScene. Each mode entry hides
 * the board UI and shows a mode layer; UI_Clear_Back is the shared exit and always ends in
 * BackToCombine, which puts spinners and enemies back. A battle runs from Menu_MIddle_Battle_In
 * through the party layout methods and the AutoBattle coroutine to EnemyEndCheck, which ends a
 * wave and invokes BattleCheck a second later to start the next stage. Charges, tutorial step,
 * feature toggles, cooldown timestamps and stage unlocks are kept in PlayerPrefs. Coroutines are
 * started and stopped by string name, so the same name must be used for both.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

using System;

using UnityEngine.UI;

using Spine.Unity;



/// <summary>
/// Holds references to the sibling components Play, ObjPool, UpGrade and Ads plus many UI objects,
/// all assigned in the Inspector. Nearly every method reads or writes these shared fields rather
/// than passing values, so the order in which handlers run matters.
/// </summary>
public class Menu : MonoBehaviour

{
	//자동전투 시스템을 위한 변수------------------

	List<GameObject> battleSpinners;

	//-----------------------------------------

	//다른 클래스에 있는 변수------------------

	public Play play;

	/// <summary>
	/// ObjPool spawns spinners, enemies and effects. It also owns the charge, auto battle, magnet,
	/// auto make and diamond box bars and timers that this class resets, and the achievement
	/// counters.
	/// </summary>
	public ObjPool objPool;

	public Battle battle;

	public UpGrade upGrade;

	public Ads ads;
	//-----------------------------------------

	public Vector3[] spinnerMainPos;

	/// <summary>
	/// Scratch position reused by MainSpinnerSet and BattleSpinnerSet for each spinner. It starts
	/// from the spinner's current position, so z is kept and spinners past the last layout slot
	/// stay where they are.
	/// </summary>
	Vector3 battlePlayerPos;

	//튜토리얼용 변수-----------------------------

	public SkeletonGraphic tutoSpain;

	public SkeletonGraphic tutoSpainBase;

	public Text tutoText;

	/// <summary>
	/// Current tutorial step, 0 to 12. TutorialOn shows the prompt for a step but never advances
	/// it; the handler the player is steered to advances it (GetSpinnerBtn, Menu_Middle_CoinJob,
	/// Menu_Middle_Battle, Menu_MIddle_Battle_In, UI_Clear_Back, Menu_Down_SpinnerUpgrade). Only
	/// some of these writes are saved under TutorialNum. While it is below 12, the Android back key
	/// does nothing outside the main screen.
	/// </summary>
	public int tutoNum;

	//-----------------------------------------

	//전투 하는 부분 컨트롤 캐릭터-----------------

	public SkeletonGraphic controlWaitSpain;

	//-----------------------------------------

	//적이 모두 제거되고 보스가 아니여도 자동일 경우 연출을 하기 위한 부분 체크------------

	public bool enemyWait;

	//----------------------------------------

	//전면 배너 광고 관련 오브젝트-------------

	public GameObject adsDouble;

	public Text adsDoubleText;

	/// <summary>
	/// Full-screen promotion panel. Start may show it on a random roll; FrontAds(0) and the back
	/// key on the main screen hide it.
	/// </summary>
	public GameObject frontAds;
	//---------------------------------------

	//인게임 게임오브젝트부분-----------------------

	public GameObject bgmMgr, seMgr, seMgr_Spinner, rotateCheck, backBox, resultUI, equipCheck;

	public Text spinCoinText, levelBonusText, relicsBonusText, totalCoinsText, battleDestroyText,battleCoinText, battleTimeText;

	/// <summary>
	/// Coin and kill totals for the current battle. BattleCoin adds to the coin total, doubled
	/// while play.coinDouble is set. UI_Clear_Back zeroes both when a mode is left, and
	/// AdsDoubleCoinEnd pays battleCoinNum a second time.
	/// </summary>
	public int battleCoinNum, battleDestroyNum;

	/// <summary>
	/// Spine effects. clearEffect marks a boss stage clear, successEffect backs success notices and
	/// bonus popups, and eventStart is the roulette countdown intro that TabMode_TimeLimited waits
	/// on.
	/// </summary>
	public SkeletonGraphic clearEffect, successEffect, relicEffect, battleEnemyFace, eventStart;

	public Text newSpinnerName, newSpinnerIndex;

	/// <summary>
	/// The book popup shows either newSpinnerImage or enemySpinnerImage and hides the other.
	/// </summary>
	public SkeletonGraphic newSpinnerImage, enemySpinnerImage;

	public GameObject ui_Book_SpinnerList_Btn, ui_Book_EnemyList_Btn, ui_Book_SpinnerList, ui_Book_EnemyList;

	public GameObject newNotice, ui_Up_SelectImage, ui_Up_Shop, ui_Up_Book, ui_Up_Achievement, ui_Up_Google, ui_Up_Option;

	public GameObject ui_Middle_CoinJob, ui_Middle_Battle, ui_Middle_GameMode, ui_Middle_TabMode;

	public GameObject ui_Middle_AutoBattle, ui_Middle_Magnet, ui_Middle_AutoMake, ui_Middle_DiamondBox;

	public GameObject ui_Middle_FastGlow, ui_Middle_CoinDouble, ui_Middle_PosSave, ui_Middle_PosSort;

	public GameObject noticeImage_DiamondBox;

	public GameObject ui_Down_SpinnerUpgrade, ui_Down_BattleUpgrade, ui_Down_Item, ui_Down_SpinnerBuy;

	public Sprite ui_Down_SpinnerUpgrade_On, ui_Down_BattleUpgrade_On, ui_Down_Item_On, ui_Down_SpinnerBuy_On;

	public Sprite ui_Down_SpinnerUpgrade_Off, ui_Down_BattleUpgrade_Off, ui_Down_Item_Off, ui_Down_SpinnerBuy_Off;

	public GameObject ui_Item_List, ui_Spinner_List, ui_Cash_List, ui_Achievements_List;

	public GameObject ui_Option_List, ui_Google_List, ui_Book_List, ui_SpinnerUpgrade_List, ui_BattleUpgrade_List, ui_Back;

	public GameObject ui_Back_BattleSelect, ui_Back_BattleIn, ui_Back_SpinnerUpdate;

	/// <summary>
	/// In-game layers. Each mode entry turns one of these on and ui_InGame_Combine off, and
	/// UI_Clear_Back reverses that.
	/// </summary>
	public GameObject ui_InGame_CoinJob, ui_InGame_Battle, ui_InGame_Battle_Select;

	public GameObject ui_InGame_Combine;

	public GameObject ui_InGame_ModeSelect_GameMode, ui_InGame_ModeSelect_Tab;

	public GameObject ui_InGame_TabMode, ui_InGame_PlusMode;

	/// <summary>
	/// Index 0 of the mode arrays belongs to the plus mode, the only mode with a cooldown in this
	/// class. mode_GameNameText[1] holds the roulette mode name.
	/// </summary>
	public Button[] mode_Button;
	
	public Text[] mode_GameNameText, mode_TimeText;

	/// <summary>
	/// True while the plus mode is locked. A plus run sets it when it starts, and Start sets it
	/// when the SaveLastTime_PlusModeOn pref is 1. It is cleared when the cooldown reaches zero.
	/// </summary>
	public bool[] mode_CoolTime;

	/// <summary>
	/// Seconds left on each mode's cooldown. PlusModeCoolTimeGO counts index 0 down from 600 minus
	/// the time since the saved timestamp. Menu_Middle_Mode_GameMode treats zero or less as ready,
	/// and that includes the initial value 0.
	/// </summary>
	public double[] mode_CoolTimeNum;

	public GameObject ui_NoticePopUp;

	/// <summary>
	/// Spinner groups for each screen. Mode entries switch spinner_Combine, spinner_CoinJob and
	/// spinner_Battle on and off in different combinations, and UI_Clear_Back restores only the
	/// combine group.
	/// </summary>
	public GameObject spinner_Combine, spinner_CoinJob, spinner_Battle;

	public GameObject ui_Pause;

	public GameObject ui_EndPopUp;

	public GameObject ui_ReviewPopUp;

	public GameObject ui_LanguagePopUp;

	/// <summary>
	/// gameScene values used in the code: 0 main board, 1 menu panel or mode picker, 2 coin job, 3
	/// battle, 5 plus mode, 6 roulette mode. UI_Clear_Back, ModeChoice, Mode_End and the back key
	/// branch on it. stageNum is the battle stage; every multiple of 10 is a boss point that
	/// BattleCheck records. spinnerCount is the party size left by the layout methods.
	/// </summary>
	public int gameScene, stageNum, spinnerCount;

	//인게임 게임오브젝트부분-----------------------

	//스피너 진화 시 가속력과 최대속도가 변경됌-------
	public int spinnerAcceleration, spinnerMaximumSpeed;

	//------------------------------------------

	//공지형 오브젝트------------------------
	public GameObject wideNoticeBar;

	public Text wideNotice;

	//--------------------------------------

	//1코인일형 게임 변수------------------------
	public Text spinner_Text_NowNum;

	/// <summary>
	/// Spinners on the board and the cap on them. GetSpinnerOn disables the get button once the two
	/// are equal, and the label always shows them as now / max.
	/// </summary>
	public int spinner_MaxNum, spinner_NowNum;

	//--------------------------------------

	//전투형 게임 변수--------------------------
	public Text coin_Text_NowNum;

	public long coin_NowNum;

	public float coin_PlusNum;
	//--------------------------------------

	//다이아몬드 변수--------------------------
	public Text diamond_Text_NowNum;

	public long diamond_NowNum;
	//--------------------------------------

	//1코인일형 게임 변수------------------------
	public Text spinner_Text_ChargeNum;

	public Button spinner_GetBtn;

	/// <summary>
	/// Stored spinner charges and their cap. Good_UI_SpinnerNum spends one charge per spinner and
	/// GetSpinnerOn adds one. Both save the count under SpinnerNowChargeNum, and the charge label
	/// shows the two numbers as (now/max).
	/// </summary>
	public int spinner_NowChargeNum, spinner_MaxChargeNum;
	//--------------------------------------

	//힘나는 모드 변수---------------------------
	public Text plusModeTimeText;

	/// <summary>
	/// Spinners spawned in the current plus-mode run, capped at 10. Zero means the run has not
	/// started, which is how PlusMode_GetSpinnerBtn knows to lock the mode and start the clock.
	/// </summary>
	public int spinner_NowNum_PlusMode;

	//--------------------------------------

	//룰렛 모드 변수---------------------------
	public Text tabModeSpinnerRotateText, tabModeTimeText, tabModeRotateText;

	public Image tabModeTimeBar, tabModeRotateBar;

	public Text tabModeAutoCoinText;

	/// <summary>
	/// Coins granted by the last TabAutoCoinGet tick. The loop zeroes it before each wait, and
	/// AutoCoinText reads it to build its label.
	/// </summary>
	int tabMode_autoGetCoin;

	/// <summary>
	/// Roulette state. tabModeChallengeNum is the rotation target for the level, tabModeTabNum the
	/// rotations counted in the current run, and tabModeLevelNum the level (saved as TabModeLevel).
	/// tabMode_autoGetCoinPlusNum is the percent bonus added to each auto-coin tick.
	/// </summary>
	public int tabModeChallengeNum, tabModeTabNum, tabModeLevelNum, tabMode_autoGetCoinPlusNum;

	/// <summary>
	/// Seconds between auto-coin ticks. The level-3 roulette reward sets it to 5 and saves it.
	/// </summary>
	public float tabMode_autoGetTimeNum;
	//--------------------------------------

	//전투형 게임 변수--------------------------
	public Text stage_StageNum, stage_EnemyNum, stage_PlayerNum;

	public int spinner_PlayerStageNum, fastGlowNum;

	/// <summary>
	/// Toggles shown on the middle buttons. The *Buy prefs hold 0 or nothing when not bought, 1
	/// when bought and off, and 2 when bought and on. AutoBattleOn instead uses 2 for on (also the
	/// default) and 1 for off.
	/// </summary>
	public bool autoBattle, magnet, autoMake, fastGlow;

	public SpriteRenderer backGroundImage;

	/// <summary>
	/// Background sprites set on backGroundImage: main for the board, Fidget for the coin job, plus
	/// and roulette modes, and Battle for battles. The notice sprites are chosen by NoticePopUp's
	/// status.
	/// </summary>
	public Sprite bgImage_Main, bgImage_Fidget, bgImage_Battle, noticePopUpImage_Success;

	public Sprite noticePopUpImage_Fail, noticePopUpImage_Notice;

	public Sprite btnImage_AutoBattleOff, btnImage_MagnetOff, btnImage_AutoMakeOff,btnImage_FastGlowOff;

	public Sprite btnImage_AutoBattle, btnImage_Magnet, btnImage_AutoMake, btnImage_DiamondBox, btnImage_FastGlow;

	//--------------------------------------

	//전투형 게임 변수
	Color baseFade, textFade;

	/// <summary>
	/// EnemyEndCheck sets this when a wave is wiped out and BattleSpinnerSet clears it.
	/// BattleEndCheck shows the battle result only while it is false, so running out of spinners
	/// during a clear does not count.
	/// </summary>
	public bool stageClear;

	/// <summary>
	/// OptionBox reads these sprites as the current sound state, so the on and off sprites must be
	/// different assets.
	/// </summary>
	public Image sound_Bgm, sound_Se;

	public Sprite sound_BgmOn, sound_BgmOff, sound_SeOn, sound_SeOff;
	//--------------------------------------

	//스피너 강화 게임 UI 위치 변화--------------

	Vector3 ui_Down_PosY;

	public GameObject spinnerUpgradeContent;

	/// <summary>
	/// Cached in Start. ContentBoxSize_SpinnerUpgrade uses it, so that method must not run before
	/// Start.
	/// </summary>
	RectTransform rt_SpinnerUpgrade;

	public GameObject relicContent;

	RectTransform rt_RelicBuy;

	/// <summary>
	/// Makes the spinner upgrade list 10 units taller and sets its local y to its world y minus
	/// 1500. Both results are saved to prefs so Start can restore the same layout on the next
	/// launch.
	/// </summary>
	public void ContentBoxSize_SpinnerUpgrade()
	{
		spinnerUpgradeContent.GetComponent<RectTransform>().sizeDelta = new Vector2(spinnerUpgradeContent.GetComponent<RectTransform>().sizeDelta.x, 

			                                             spinnerUpgradeContent.GetComponent<RectTransform>().sizeDelta.y + 10);

		rt_SpinnerUpgrade.localPosition = new Vector3(0, rt_SpinnerUpgrade.transform.position.y - 1500, 0);

		// Start reads both keys back with the live values as defaults, so a first launch keeps the
		// layout from the scene.
		PlayerPrefs.SetFloat("SpinnerUpgradeContent_Height", spinnerUpgradeContent.GetComponent<RectTransform>().sizeDelta.y);

		PlayerPrefs.SetFloat("SpinnerUpgradeContent_LocalPositionY", rt_SpinnerUpgrade.localPosition.y);
	}
	//------------------------------------------

	void Start()
	{
		//화면이 안 꺼지게 셋팅
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		//화면 비율 셋팅
		Screen.SetResolution(Screen.width, (Screen.width * 16) / 9, true);//16:9

		//UI 자동 위치값 초기화----------------
		ui_Down_PosY.y = ui_Down_SpinnerUpgrade.transform.position.y;

		// Just above, the screen is kept awake and the resolution is set to 16:9 from the width
		// (for example (1080*16)/9 = 1920 high). ui_Down_PosY holds the resting height of the
		// bottom tabs. The UI_Clear methods put all four tabs back to it after an open panel
		// raised its tab by 10.
		rt_SpinnerUpgrade = spinnerUpgradeContent.GetComponent<RectTransform>();

		// Restores the height saved by ContentBoxSize_SpinnerUpgrade, falling back to the current
		// height when nothing was saved.
		spinnerUpgradeContent.GetComponent<RectTransform>().sizeDelta = new Vector2(spinnerUpgradeContent.GetComponent<RectTransform>().sizeDelta.x, 

			PlayerPrefs.GetFloat("SpinnerUpgradeContent_Height", spinnerUpgradeContent.GetComponent<RectTransform>().sizeDelta.y));

		rt_SpinnerUpgrade.localPosition = new Vector3(0, PlayerPrefs.GetFloat("SpinnerUpgradeContent_LocalPositionY", rt_SpinnerUpgrade.transform.position.y), 0);
		//-------------------------------------

		//힘나는 모드를 잠금시킴-------------------
		if(PlayerPrefs.GetInt("SaveLastTime_PlusModeOn")==1)
		{
			// A plus run started in an earlier session whose cooldown had not finished. The button
			// stays disabled and dimmed to 60% alpha while PlusModeCoolTimeGO rebuilds the
			// remaining time from the saved timestamp.
			mode_CoolTime[0] = true;
			mode_Button[0].enabled = false;
			mode_Button[0].GetComponent<Image>().color = new Color(1, 1, 1, 0.6f);

			StartCoroutine("PlusModeCoolTimeGO");
		}
		//--------------------------------------

		//광고 나옴
		int adsAppear = UnityEngine.Random.Range(0, 20);
		Debug.Log(adsAppear);
		// Random.Range with int bounds excludes the upper bound, so adsAppear is 0 to 19. The
		// panel shows for 11 to 19, which is 9 launches in 20.
		if(adsAppear > 10)
		{
			frontAds.SetActive(true);
		}
		//--------------------------------------

		LanguageSet();
	}

	//게임 언어 세팅
	void LanguageSet()
	{
		// LanguageSet rewrites every localized label from AdjustDataMng.UIName ids and then gives
		// all of them one font. It runs in Start and again from LanguageSelect, so every Text it
		// touches must be assigned, or the first missing one throws and the rest stay
		// untranslated. The charge label is the name, a new line and (now/max), for example (2/5).
		spinner_Text_ChargeNum.text = AdjustDataMng.Instance.UIName(4)

			+ "\n(" + spinner_NowChargeNum.ToString() + "/" + spinner_MaxChargeNum.ToString() + ")";
		
		// Each label is filled from a numeric text id. Several ids are shared, so changing one
		// entry in the text data changes every label that uses it.
		adsDoubleText.text = AdjustDataMng.Instance.UIName(191);

//버튼 이름 세팅---------------------------------------------------------------------
		text_Title_StartMsg.text = AdjustDataMng.Instance.UIName(2);//게임서버의 공지사항의 텍스트입니다.

		text_Title_WarningMsg.text = AdjustDataMng.Instance.UIName(3);//게임에 문제가 발생했습니다. \n개발자에게 문의 바랍니다.

		text_Down_SpinnerUpBtn.text = AdjustDataMng.Instance.UIName(5);//스피너 강화

		text_Down_BattleUpBtn.text = AdjustDataMng.Instance.UIName(6);//전투강화

		text_Down_FactoryBtn.text = AdjustDataMng.Instance.UIName(7);//팩토리

		text_Down_TreasureBtn.text =AdjustDataMng.Instance.UIName(8);//보물

		text_Middle_AutoBattleBtn.text = AdjustDataMng.Instance.UIName(9);//전투 자동화

		text_Middle_FidgeBtn.text = AdjustDataMng.Instance.UIName(10);//조각 모드

		text_Middle_BattleBtn.text = AdjustDataMng.Instance.UIName(11);//전투 모드

		text_Middle_MagnetBtn.text = AdjustDataMng.Instance.UIName(12);//자석

		text_Middle_AutoMakeBtn.text = AdjustDataMng.Instance.UIName(13);//스피너 생성 자동화

		text_Middle_DiamondBonusBtn.text = AdjustDataMng.Instance.UIName(14);//보물상자 + 1 다이아

		text_Middle_CombineJump.text = AdjustDataMng.Instance.UIName(15);//합치기 가속

		text_Fidge_InGame_Time.text = AdjustDataMng.Instance.UIName(16);//1분

		text_Fidge_InGame_Coins.text = AdjustDataMng.Instance.UIName(17);//코인 0원

		// Ids 19 to 22 are reused below by the battle and coin job result popups, so these labels
		// always read the same as those popups.
		text_Fidge_GetCoin.text = AdjustDataMng.Instance.UIName(19);

		text_Fidge_TreasureBonus.text = AdjustDataMng.Instance.UIName(20);

		text_Fidge_LevelBonus.text = AdjustDataMng.Instance.UIName(21);

		text_Fidge_Total.text = AdjustDataMng.Instance.UIName(22);

		// The level bonus notice owned by Play gets the same id 19 text with a plus sign added.
		play.levelCoinBonus_NoticeText.text = AdjustDataMng.Instance.UIName(19) + "+";

		text_Battle_StageSelect.text = AdjustDataMng.Instance.UIName(23);//스테이지 선택

		text_Battle_GetCoin.text = AdjustDataMng.Instance.UIName(19);//획득 코인

		text_Battle_Destroy.text = AdjustDataMng.Instance.UIName(24);//파괴 횟수

		text_Battle_BattleTime.text = AdjustDataMng.Instance.UIName(25);//전투 시간

		text_Battle_InGameStage.text = AdjustDataMng.Instance.UIName(23);//스테이지 선택

		text_Factory_Guide.text = AdjustDataMng.Instance.UIName(32);//스피너 팩토리 안내 문구입니다. \n을 이용해 줄바꿈 수정이 가능합니다.(아랍어/러시아어 참고)
//팩토리 상품------------------------------------------------------------
		text_Factory_Goods_Name[0].text = AdjustDataMng.Instance.UIName(33);//자석

		text_Factory_Buy[0].text = AdjustDataMng.Instance.UIName(27);//500

		text_Factory_Goods_Name[1].text = AdjustDataMng.Instance.UIName(34);//전투(자동)

		text_Factory_Buy[1].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[2].text = AdjustDataMng.Instance.UIName(35);//생성(자동)

		text_Factory_Buy[2].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[3].text = AdjustDataMng.Instance.UIName(36);//합치기 j[01]이 j[02]에게 힘을 실어줌

		text_Factory_Buy[3].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[4].text = AdjustDataMng.Instance.UIName(37);//합치기 j[02]이 j[01]에게 힘을 실어줌

		text_Factory_Buy[4].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[5].text = AdjustDataMng.Instance.UIName(38);////합치기 j[01]이 j[02]에게 힘을 실어줌

		text_Factory_Buy[5].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[6].text = AdjustDataMng.Instance.UIName(39);//합치기 j[02]이 j[01]에게 힘을 실어줌

		text_Factory_Buy[6].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[7].text = AdjustDataMng.Instance.UIName(40);//다이아 5개

		text_Factory_Buy[7].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[8].text = AdjustDataMng.Instance.UIName(41);//다이아 12개

		text_Factory_Buy[8].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Goods_Name[9].text = AdjustDataMng.Instance.UIName(42);//다이아 35개

		text_Factory_Buy[9].text = AdjustDataMng.Instance.UIName(26);//10

		text_Factory_Free.text = AdjustDataMng.Instance.UIName(28);//무료
//----------------------------------------------------------------------
		text_BattleUp_Guide.text = AdjustDataMng.Instance.UIName(45);//비용이 전투 타입에만 사용이 됩니다. \n \n전투에 관련된 강화를 지속하시면 유용한 것들이 많이 나옵니다.
//전투 강화 상품------------------------------------------------------------
		text_BattleUp_Goods_Name[0].text = AdjustDataMng.Instance.UIName(46);//파괴 획득 증가

		text_BattleUp_Buy[0].text = AdjustDataMng.Instance.UIName(27);//500

		text_BattleUp_Goods_Name[1].text = AdjustDataMng.Instance.UIName(47);//크리티컬 확률

		text_BattleUp_Buy[1].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[2].text = AdjustDataMng.Instance.UIName(48);//크리티컬 데미지

		text_BattleUp_Buy[2].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[3].text = AdjustDataMng.Instance.UIName(49);//콤보 대미지 상승 확률

		text_BattleUp_Buy[3].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[4].text = AdjustDataMng.Instance.UIName(50);//자동전투 시스템 속도

		text_BattleUp_Buy[4].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[5].text = AdjustDataMng.Instance.UIName(51);//다스력

		text_BattleUp_Buy[5].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[6].text = AdjustDataMng.Instance.UIName(52);//녹턴

		text_BattleUp_Buy[6].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[7].text = AdjustDataMng.Instance.UIName(53);//윈드 스피너

		text_BattleUp_Buy[7].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[8].text = AdjustDataMng.Instance.UIName(54);//타이프 타준

		text_BattleUp_Buy[8].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[9].text = AdjustDataMng.Instance.UIName(55);//네뷸라

		text_BattleUp_Buy[9].text = AdjustDataMng.Instance.UIName(26);//10

		text_BattleUp_Goods_Name[10].text = AdjustDataMng.Instance.UIName(56);//스피너 노바

		text_BattleUp_Buy[10].text = AdjustDataMng.Instance.UIName(26);//10


		text_BattleUp_Free.text = AdjustDataMng.Instance.UIName(28);//무료
//----------------------------------------------------------------------

		text_SpinnerUp_Guide.text = AdjustDataMng.Instance.UIName(60);//스피너 강화 안내 문구입니다.\\n을 이용해 줄바꿈 수정이 가능합니다.(아랍어/러시아어 참고)
//----------------------------------------------------------------------

		text_Treasure_Guide.text = AdjustDataMng.Instance.UIName(65);//보물 안내 문구입니다. \n을 이용해 줄바꿈 수정이 가능합니다.(아랍어/러시아어 참고)
//----------------------------------------------------------------------
		text_CashShop_Guide01.text = AdjustDataMng.Instance.UIName(87);//기록 초기화를 하시면절대로 원상 복구되지 않습니다. 조심하십시오.
//캐쉬샵 상품------------------------------------------------------------
		text_CashShop_Goods_Name[0].text = AdjustDataMng.Instance.UIName(88);//다이아 20개

		text_CashShop_Goods_Info[0].text = AdjustDataMng.Instance.UIName(89);//쓰레기 상자 없이~바꼇어도 상관없음

		text_CashShop_Buy[0].text = AdjustDataMng.Instance.UIName(26);//구매

		text_CashShop_Goods_Name[1].text = AdjustDataMng.Instance.UIName(90);//다이아 45개

		text_CashShop_Goods_Info[1].text = AdjustDataMng.Instance.UIName(91);//쓰레기 상자 없이~바꼇어도 상관없음

		text_CashShop_Buy[1].text = AdjustDataMng.Instance.UIName(26);//구매

		text_CashShop_Goods_Name[2].text = AdjustDataMng.Instance.UIName(92);//다이아 140개

		text_CashShop_Goods_Info[2].text = AdjustDataMng.Instance.UIName(93);//쓰레기 상자 없이~바꼇어도 상관없음

		text_CashShop_Buy[2].text = AdjustDataMng.Instance.UIName(26);//구매

		// The second guide heads the lower group of shop entries, 3 to 8.
		text_CashShop_Guide02.text = AdjustDataMng.Instance.UIName(94);//원하는 월급을 드시면 됩니다.
//캐쉬샵2 상품-----------------------------------------------------------
		text_CashShop_Goods_Name[3].text = AdjustDataMng.Instance.UIName(95);//월급 5일

		text_CashShop_Goods_Info[3].text = AdjustDataMng.Instance.UIName(96);//5일간 보물+15%

		text_CashShop_Buy[3].text = AdjustDataMng.Instance.UIName(26);//구매

		text_CashShop_Goods_Name[4].text = AdjustDataMng.Instance.UIName(97);//월급 25일

		text_CashShop_Goods_Info[4].text = AdjustDataMng.Instance.UIName(98);//25일간 보물+17,5%

		text_CashShop_Buy[4].text = AdjustDataMng.Instance.UIName(26);//구매

		text_CashShop_Goods_Name[5].text = AdjustDataMng.Instance.UIName(99);//월급 85일

		text_CashShop_Goods_Info[5].text = AdjustDataMng.Instance.UIName(100);//85일간 보물+20%

		text_CashShop_Buy[5].text = AdjustDataMng.Instance.UIName(26);//구매

		text_CashShop_Goods_Name[6].text = AdjustDataMng.Instance.UIName(101);//월급 5년

		text_CashShop_Goods_Info[6].text = AdjustDataMng.Instance.UIName(102);//5년간 보물+22,5%

		text_CashShop_Buy[6].text = AdjustDataMng.Instance.UIName(26);//구매

		text_CashShop_Goods_Name[7].text = AdjustDataMng.Instance.UIName(103);//월급 25년

		text_CashShop_Goods_Info[7].text = AdjustDataMng.Instance.UIName(104);//25년간 보물 +25%

		text_CashShop_Buy[7].text = AdjustDataMng.Instance.UIName(26);//구매

		text_CashShop_Goods_Name[8].text = AdjustDataMng.Instance.UIName(105);//월급 85년

		text_CashShop_Goods_Info[8].text = AdjustDataMng.Instance.UIName(106);//85년간 보물 +30%(?)

		text_CashShop_Buy[8].text = AdjustDataMng.Instance.UIName(26);//구매
//----------------------------------------------------------------------
		text_Book_Guide.text = AdjustDataMng.Instance.UIName(107);//컬렉션 안내 문구입니다.

		text_Book_Spinner.text = AdjustDataMng.Instance.UIName(108);//스피너N

		text_Book_Enemy.text = AdjustDataMng.Instance.UIName(109);//적N

		text_Achievement_Guide.text = AdjustDataMng.Instance.UIName(110);//업적 안내 문구입니다.

		text_Achievement_Combine_Name[0].text = AdjustDataMng.Instance.UIName(111);//대장간

		text_Achievement_Combine_Info[0].text = AdjustDataMng.Instance.UIName(112);//쉬움

		text_Achievement_Combine_Name[1].text = AdjustDataMng.Instance.UIName(113);//대장간

		text_Achievement_Combine_Info[1].text = AdjustDataMng.Instance.UIName(114);//보통

		text_Achievement_Combine_Name[2].text = AdjustDataMng.Instance.UIName(115);//대장간

		text_Achievement_Combine_Info[2].text = AdjustDataMng.Instance.UIName(116);//어려움

		text_Achievement_Destroy_Name[0].text = AdjustDataMng.Instance.UIName(117);//스피너 파괴

		text_Achievement_Destroy_Info[0].text = AdjustDataMng.Instance.UIName(118);//쉬움

		text_Achievement_Destroy_Name[1].text = AdjustDataMng.Instance.UIName(119);//스피너 파괴

		text_Achievement_Destroy_Info[1].text = AdjustDataMng.Instance.UIName(120);//보통

		text_Achievement_Destroy_Name[2].text = AdjustDataMng.Instance.UIName(121);//스피너 파괴

		text_Achievement_Destroy_Info[2].text = AdjustDataMng.Instance.UIName(122);//어려움

		text_Achievement_Autobattle_Name[0].text = AdjustDataMng.Instance.UIName(123);//자동화 전투

		text_Achievement_Autobattle_Info[0].text = AdjustDataMng.Instance.UIName(124);//쉬움

		text_Achievement_Autobattle_Name[1].text = AdjustDataMng.Instance.UIName(125);//자동화 전투

		text_Achievement_Autobattle_Info[1].text = AdjustDataMng.Instance.UIName(126);//보통

		text_Achievement_Autobattle_Name[2].text = AdjustDataMng.Instance.UIName(127);//자동화 전투

		text_Achievement_Autobattle_Info[2].text = AdjustDataMng.Instance.UIName(128);//어려움

		text_Achievement_Fidget_Name[0].text = AdjustDataMng.Instance.UIName(129);//월급 모드

		text_Achievement_Fidget_Info[0].text = AdjustDataMng.Instance.UIName(130);//쉬움

		text_Achievement_Fidget_Name[1].text = AdjustDataMng.Instance.UIName(131);//월급 모드

		text_Achievement_Fidget_Info[1].text = AdjustDataMng.Instance.UIName(132);//보통

		text_Achievement_Fidget_Name[2].text = AdjustDataMng.Instance.UIName(133);//월급 모드

		text_Achievement_Fidget_Info[2].text = AdjustDataMng.Instance.UIName(134);//어려움

		text_Achievement_PlayTime_Name[0].text = AdjustDataMng.Instance.UIName(135);//시간 체크

		text_Achievement_PlayTime_Info[0].text = AdjustDataMng.Instance.UIName(136);//쉬움

		text_Achievement_PlayTime_Name[1].text = AdjustDataMng.Instance.UIName(137);//시간 체크

		text_Achievement_PlayTime_Info[1].text = AdjustDataMng.Instance.UIName(138);//보통

		text_Achievement_PlayTime_Name[2].text = AdjustDataMng.Instance.UIName(139);//시간 체크

		text_Achievement_PlayTime_Info[2].text = AdjustDataMng.Instance.UIName(140);//어려움

		// Every reward button shares id 141, so the loop sizes itself from the array.
		for (int i = 0; i < text_Achievement_Reward.Length; i++)
		{
			text_Achievement_Reward[i].text = AdjustDataMng.Instance.UIName(141);//보상
		}

		text_Google_GooglePlay.text = AdjustDataMng.Instance.UIName(142);//구글플레이

		text_Google_Achievement.text = AdjustDataMng.Instance.UIName(143);//업적

		text_Google_Ranking.text = AdjustDataMng.Instance.UIName(144);//랭크

		text_Option_Index.text = AdjustDataMng.Instance.UIName(189);//옵션

		text_Option_Music.text = AdjustDataMng.Instance.UIName(145);//음악

		text_Option_Sound.text = AdjustDataMng.Instance.UIName(146);//사운드

		text_Option_Lating.text = AdjustDataMng.Instance.UIName(147);//☆☆☆☆☆

		text_Option_MoreGames.text = AdjustDataMng.Instance.UIName(148);//게임 더보기


		// The option button and the language popup title (text_Option_LanguageIndex below) both
		// use id 190.
		text_Option_Language.text = AdjustDataMng.Instance.UIName(190);//언어


		text_Option_QiutGames.text = AdjustDataMng.Instance.UIName(149);//게임 종료

		text_Option_LanguageIndex.text = AdjustDataMng.Instance.UIName(190);//언어

		text_End_Index.text = AdjustDataMng.Instance.UIName(187);//안내메세지

		text_End_Message.text = AdjustDataMng.Instance.UIName(188);//게임을 종료하시겠습니까?

		text_End_Yes.text = AdjustDataMng.Instance.UIName(175);//예

		text_End_No.text = AdjustDataMng.Instance.UIName(176);//아니요

		text_Pause_Index.text = AdjustDataMng.Instance.UIName(179);//일시정지

		text_Pause_Resume.text = AdjustDataMng.Instance.UIName(180);//계속

		text_Pause_Main.text = AdjustDataMng.Instance.UIName(181);//메인화면

		text_Review_Index.text = AdjustDataMng.Instance.UIName(182);//후기 안내

		text_Review_Message.text = AdjustDataMng.Instance.UIName(183);//후기를 남기러 가실까요?

		text_Review_Yes.text = AdjustDataMng.Instance.UIName(184);//확인

		text_Result_CoinJob_Index.text = AdjustDataMng.Instance.UIName(178);//결과

		text_Result_CoinJob_GetCoin.text = AdjustDataMng.Instance.UIName(19);//획득 코인

		text_Result_CoinJob_Treasure.text = AdjustDataMng.Instance.UIName(20);//보물 보너스

		text_Result_CoinJob_Level.text = AdjustDataMng.Instance.UIName(21);//레벨 보너스

		text_Result_CoinJob_Total.text = AdjustDataMng.Instance.UIName(22);//총 가격

		text_Result_CoinJob_Ok.text = AdjustDataMng.Instance.UIName(177);//확인

		text_Result_Battle_Index.text =  AdjustDataMng.Instance.UIName(178);//결과

		text_Result_Battle_Destory.text = AdjustDataMng.Instance.UIName(24);//스피너 파괴

		text_Result_Battle_Coin.text = AdjustDataMng.Instance.UIName(19);//획득 코인

		text_Result_Battle_Time.text = AdjustDataMng.Instance.UIName(25);//전투 시간

		text_Result_Battle_Ok.text = AdjustDataMng.Instance.UIName(177);//확인

		text_Result_NewSpinner_Index.text =  AdjustDataMng.Instance.UIName(4);//새로운 스피너

		text_Result_NewSpinner_Ok.text =  AdjustDataMng.Instance.UIName(177);//확인

		text_Result_NewSpinner_OkBook.text =  AdjustDataMng.Instance.UIName(177);//확인

		// Names for the two mode picker buttons: index 0 plus mode, index 1 roulette mode.
		mode_GameNameText[0].text =  AdjustDataMng.Instance.UIName(198);//힘나는 모드

		mode_GameNameText[1].text =  AdjustDataMng.Instance.UIName(197);//룰렛 모드

		text_Result_PlusModeStart_Ok.text =  AdjustDataMng.Instance.UIName(177);//확인

		text_Result_PlusMode_Ok.text =  AdjustDataMng.Instance.UIName(177);//확인
		text_plusModeNewBtn.text =  AdjustDataMng.Instance.UIName(4);//새로운 스피너
		text_PlusMode_Index.text = AdjustDataMng.Instance.UIName(195);//힘나는 모드

		text_TabMode_Index.text =  AdjustDataMng.Instance.UIName(199);//룰렛 모드

		text_TabMode_Guide.text =  AdjustDataMng.Instance.UIName(207);//준비됬나요?

		text_TabMode_Yes.text =  AdjustDataMng.Instance.UIName(175);//예

		text_TabMode_No.text =  AdjustDataMng.Instance.UIName(176);//아니요

		text_Result_Relic_Ok.text =  AdjustDataMng.Instance.UIName(177);//확인

		text_Result_Bonus_Ok.text =  AdjustDataMng.Instance.UIName(177);//확인

		// The update popup reuses ids 182 to 184, the same texts as the review popup.
		text_Update_Index.text = AdjustDataMng.Instance.UIName(182);//후기 안내

		text_Update_Message.text =  AdjustDataMng.Instance.UIName(183);//후기를 남기러 가실까요?

		text_Update_OK.text =  AdjustDataMng.Instance.UIName(184);//확인


		//--------------------------------------------------------
			if(LanguageMng.strLangCode != "Korean" )
			{
				// Shop prices are fixed strings picked by language rather than read from a store.
				// Korean gets the won list, and every other language code gets the dollar list.
				text_CashShop_Price[0].text = "$2.49";
				text_CashShop_Price[1].text = "$25.99";
				text_CashShop_Price[2].text = "$79.99";
				text_CashShop_Price[3].text = "$0.99";
				text_CashShop_Price[4].text = "$4.49";
				text_CashShop_Price[5].text = "$8.99";
				text_CashShop_Price[6].text = "$17.99";
				text_CashShop_Price[7].text = "$34.99";
				text_CashShop_Price[8].text = "$69.99";
			}
			else if (LanguageMng.strLangCode == "Korean")
			{
				text_CashShop_Price[0].text = "3.300원";
				text_CashShop_Price[1].text = "33.000원";
				text_CashShop_Price[2].text = "99.000원";
				text_CashShop_Price[3].text = "1.100원";
				text_CashShop_Price[4].text = "5.500원";
				text_CashShop_Price[5].text = "11.000원";
				text_CashShop_Price[6].text = "22.000원";
				text_CashShop_Price[7].text = "44.000원";
				text_CashShop_Price[8].text = "88.000원";
			}

			// Only Korean and English keep font_Original; every other language gets font_Arial.
			// font_Set is then the one font given to every label below. StageClearCheck,
			// NoticePopUp, Menu_Middle_Mode_GameMode and Menu_MIddle_Battle_In read it later, so
			// LanguageSet must have run before them.
			if (LanguageMng.strLangCode != "Korean" 
				& LanguageMng.strLangCode != "English" )
			{
				font_Set = font_Arial;
			}
			else 
			{
				font_Set = font_Original;
			}

			// Each loop takes its length from the first UpGrade array it names. The arrays paired
			// with it in the same loop, such as battleUp_Price_Text, must be at least that long.
			for (int i = 0; i < upGrade.battleUp_Information_Text.Length; i++) 
			{
				upGrade.battleUp_Information_Text[i].font = font_Set;
				upGrade.battleUp_Price_Text[i].font = font_Set;
			}

			for (int i = 0; i < upGrade.spinnerUp_Name_Text.Length; i++) 
			{
				upGrade.spinnerUp_Name_Text[i].font = font_Set;
				upGrade.spinnerUp_InfoAtk_Text[i].font = font_Set;
				upGrade.spinnerUp_InfoAtkCount_Text[i].font = font_Set;
				upGrade.spinnerUp_Price_Text[i].font = font_Set;
				upGrade.spinnerUp_Strengthen_Text[i].font = font_Set;
			}

			for (int i = 0; i < upGrade.RelicsUp_Name_Text.Length; i++) 
			{
				upGrade.RelicsUp_Name_Text[i].font = font_Set;
				upGrade.RelicsUp_Information_Text[i].font = font_Set;
				upGrade.RelicsUp_Information2_Text[i].font = font_Set;
			}

			for (int i = 0; i < upGrade.Achievements_MissionNum.Length; i++) 
			{
				upGrade.Achievements_MissionNum[i].font = font_Set;
			}

			for (int i = 0; i < upGrade.assistant_Information_Text.Length; i++) 
			{
				upGrade.assistant_Information_Text[i].font = font_Set;
				upGrade.assistant_Price_Text[i].font = font_Set;
			}

			// Labels outside the localized blocks, such as popups owned by UpGrade and the new
			// spinner popup, get the font too, because their text comes from the same language
			// data at runtime.
			adsDoubleText.font = font_Set;
			upGrade.popUp_RelicIndex.font = font_Set;
			upGrade.popUp_RelicName.font = font_Set;
			upGrade.popUp_BonusIndex.font = font_Set;
			upGrade.popUp_BonusName.font = font_Set;
			spinner_Text_ChargeNum.font = font_Set;

			newSpinnerName.font = font_Set;
			newSpinnerIndex.font = font_Set;

			text_Title_StartMsg.font = font_Set;
			text_Title_WarningMsg.font = font_Set;
			text_Down_SpinnerUpBtn.font = font_Set;
			text_Down_BattleUpBtn.font = font_Set;
			text_Down_FactoryBtn.font = font_Set;
			text_Down_TreasureBtn.font = font_Set;
			text_Middle_AutoBattleBtn.font = font_Set;
			text_Middle_FidgeBtn.font = font_Set;
			text_Middle_BattleBtn.font = font_Set;
			text_Middle_MagnetBtn.font = font_Set;
			text_Middle_AutoMakeBtn.font = font_Set;
			text_Middle_DiamondBonusBtn.font = font_Set;
			text_Middle_CombineJump.font = font_Set;
			text_Fidge_GetCoin.font = font_Set;
			text_Fidge_TreasureBonus.font = font_Set;
			text_Fidge_LevelBonus.font = font_Set;
			text_Fidge_Total.font = font_Set;
			play.levelCoinBonus_NoticeText.font = font_Set;
			text_Battle_StageSelect.font = font_Set;
			text_Battle_GetCoin.font = font_Set;
			text_Battle_Destroy.font = font_Set;
			text_Battle_BattleTime.font = font_Set;
			text_Battle_InGameStage.font = font_Set;
			text_Factory_Guide.font = font_Set;
			text_Factory_Goods_Name[0].font = font_Set;
			text_Factory_Buy[0].font = font_Set;
			text_Factory_Goods_Name[1].font = font_Set;
			text_Factory_Buy[1].font = font_Set;
			text_Factory_Goods_Name[2].font = font_Set;
			text_Factory_Buy[2].font = font_Set;
			text_Factory_Goods_Name[3].font = font_Set;
			text_Factory_Buy[3].font = font_Set;
			text_Factory_Goods_Name[4].font = font_Set;
			text_Factory_Buy[4].font = font_Set;
			text_Factory_Goods_Name[5].font = font_Set;
			text_Factory_Buy[5].font = font_Set;
			text_Factory_Goods_Name[6].font = font_Set;
			text_Factory_Buy[6].font = font_Set;
			text_Factory_Goods_Name[7].font = font_Set;
			text_Factory_Buy[7].font = font_Set;
			text_Factory_Goods_Name[8].font = font_Set;
			text_Factory_Buy[8].font = font_Set;
			text_Factory_Goods_Name[9].font = font_Set;
			text_Factory_Buy[9].font = font_Set;
			text_Factory_Free.font = font_Set;
			text_BattleUp_Guide.font = font_Set;
			text_BattleUp_Goods_Name[0].font = font_Set;
			text_BattleUp_Buy[0].font = font_Set;
			text_BattleUp_Goods_Name[1].font = font_Set;
			text_BattleUp_Buy[1].font = font_Set;
			text_BattleUp_Goods_Name[2].font = font_Set;
			text_BattleUp_Buy[2].font = font_Set;
			text_BattleUp_Goods_Name[3].font = font_Set;
			text_BattleUp_Buy[3].font = font_Set;
			text_BattleUp_Goods_Name[4].font = font_Set;
			text_BattleUp_Buy[4].font = font_Set;
			text_BattleUp_Goods_Name[5].font = font_Set;
			text_BattleUp_Buy[5].font = font_Set;
			text_BattleUp_Goods_Name[6].font = font_Set;
			text_BattleUp_Buy[6].font = font_Set;
			text_BattleUp_Goods_Name[7].font = font_Set;
			text_BattleUp_Buy[7].font = font_Set;
			text_BattleUp_Goods_Name[8].font = font_Set;
			text_BattleUp_Buy[8].font = font_Set;
			text_BattleUp_Goods_Name[9].font = font_Set;
			text_BattleUp_Buy[9].font = font_Set;
			text_BattleUp_Goods_Name[10].font = font_Set;
			text_BattleUp_Buy[10].font = font_Set;
			text_BattleUp_Free.font = font_Set;
			text_SpinnerUp_Guide.font = font_Set;
			text_Treasure_Guide.font = font_Set;
			// Treasure labels get the font only for indices 1 to 9. Index 0 keeps the font set in
			// the scene.
			text_Treasure_Goods_Name[1].font = font_Set;
			text_Treasure_Ing[1].font = font_Set;
			text_Treasure_Goods_Name[2].font = font_Set;
			text_Treasure_Ing[2].font = font_Set;
			text_Treasure_Goods_Name[3].font = font_Set;
			text_Treasure_Ing[3].font = font_Set;
			text_Treasure_Goods_Name[4].font = font_Set;
			text_Treasure_Ing[4].font = font_Set;
			text_Treasure_Goods_Name[5].font = font_Set;
			text_Treasure_Ing[5].font = font_Set;
			text_Treasure_Goods_Name[6].font = font_Set;
			text_Treasure_Ing[6].font = font_Set;
			text_Treasure_Goods_Name[7].font = font_Set;
			text_Treasure_Ing[7].font = font_Set;
			text_Treasure_Goods_Name[8].font = font_Set;
			text_Treasure_Ing[8].font = font_Set;
			text_Treasure_Goods_Name[9].font = font_Set;
			text_Treasure_Ing[9].font = font_Set;
			text_CashShop_Guide01.font = font_Set;
			text_CashShop_Goods_Name[0].font = font_Set;
			text_CashShop_Goods_Info[0].font = font_Set;
			text_CashShop_Buy[0].font = font_Set;
			text_CashShop_Goods_Name[1].font = font_Set;
			text_CashShop_Goods_Info[1].font = font_Set;
			text_CashShop_Buy[1].font = font_Set;
			text_CashShop_Goods_Name[2].font = font_Set;
			text_CashShop_Goods_Info[2].font = font_Set;
			text_CashShop_Buy[2].font = font_Set;
			text_CashShop_Guide02.font = font_Set;
			text_CashShop_Goods_Name[3].font = font_Set;
			text_CashShop_Goods_Info[3].font = font_Set;
			text_CashShop_Buy[3].font = font_Set;
			text_CashShop_Goods_Name[4].font = font_Set;
			text_CashShop_Goods_Info[4].font = font_Set;
			text_CashShop_Buy[4].font = font_Set;
			text_CashShop_Goods_Name[5].font = font_Set;
			text_CashShop_Goods_Info[5].font = font_Set;
			text_CashShop_Buy[5].font = font_Set;
			text_CashShop_Goods_Name[6].font = font_Set;
			text_CashShop_Goods_Info[6].font = font_Set;
			text_CashShop_Buy[6].font = font_Set;
			text_CashShop_Goods_Name[7].font = font_Set;
			text_CashShop_Goods_Info[7].font = font_Set;
			text_CashShop_Buy[7].font = font_Set;
			text_CashShop_Goods_Name[8].font = font_Set;
			text_CashShop_Goods_Info[8].font = font_Set;
			text_CashShop_Buy[8].font = font_Set;
			text_Book_Guide.font = font_Set;
			text_Book_Spinner.font = font_Set;
			text_Book_Enemy.font = font_Set;
			text_Achievement_Guide.font = font_Set;
			text_Achievement_Combine_Name[0].font = font_Set;
			text_Achievement_Combine_Info[0].font = font_Set;
			text_Achievement_Combine_Name[1].font = font_Set;
			text_Achievement_Combine_Info[1].font = font_Set;
			text_Achievement_Combine_Name[2].font = font_Set;
			text_Achievement_Combine_Info[2].font = font_Set;
			text_Achievement_Destroy_Name[0].font = font_Set;
			text_Achievement_Destroy_Info[0].font = font_Set;
			text_Achievement_Destroy_Name[1].font = font_Set;
			text_Achievement_Destroy_Info[1].font = font_Set;
			text_Achievement_Destroy_Name[2].font = font_Set;
			text_Achievement_Destroy_Info[2].font = font_Set;
			text_Achievement_Autobattle_Name[0].font = font_Set;
			text_Achievement_Autobattle_Info[0].font = font_Set;
			text_Achievement_Autobattle_Name[1].font = font_Set;
			text_Achievement_Autobattle_Info[1].font = font_Set;
			text_Achievement_Autobattle_Name[2].font = font_Set;
			text_Achievement_Autobattle_Info[2].font = font_Set;
			text_Achievement_Fidget_Name[0].font = font_Set;
			text_Achievement_Fidget_Info[0].font = font_Set;
			text_Achievement_Fidget_Name[1].font = font_Set;
			text_Achievement_Fidget_Info[1].font = font_Set;
			text_Achievement_Fidget_Name[2].font = font_Set;
			text_Achievement_Fidget_Info[2].font = font_Set;
			text_Achievement_PlayTime_Name[0].font = font_Set;
			text_Achievement_PlayTime_Info[0].font = font_Set;
			text_Achievement_PlayTime_Name[1].font = font_Set;
			text_Achievement_PlayTime_Info[1].font = font_Set;
			text_Achievement_PlayTime_Name[2].font = font_Set;
			text_Achievement_PlayTime_Info[2].font = font_Set;
			for (int i = 0; i < text_Achievement_Reward.Length; i++) 
			{
				text_Achievement_Reward[i].font = font_Set;
			}
			text_Google_GooglePlay.font = font_Set;
			text_Google_Achievement.font = font_Set;
			text_Google_Ranking.font = font_Set;
			text_Option_Index.font = font_Set;
			text_Option_Music.font = font_Set;
			text_Option_Sound.font = font_Set;
			text_Option_Lating.font = font_Set;
			text_Option_MoreGames.font = font_Set;
			text_Option_Language.font = font_Set;
			text_Option_QiutGames.font = font_Set;
			text_Option_LanguageIndex.font = font_Set;
			text_End_Index.font = font_Set;
			text_End_Message.font = font_Set;
			text_End_Yes.font = font_Set;
			text_End_No.font = font_Set;
			text_Pause_Index.font = font_Set;
			text_Pause_Resume.font = font_Set;
			text_Pause_Main.font = font_Set;
			text_Review_Index.font = font_Set;
			text_Review_Message.font = font_Set;
			text_Review_Yes.font = font_Set;
			text_Result_CoinJob_Index.font = font_Set;
			text_Result_CoinJob_GetCoin.font = font_Set;
			text_Result_CoinJob_Treasure.font = font_Set;
			text_Result_CoinJob_Level.font = font_Set;
			text_Result_CoinJob_Total.font = font_Set;
			text_Result_CoinJob_Ok.font = font_Set;
			text_Result_Battle_Index.font = font_Set;
			text_Result_Battle_Destory.font = font_Set;
			text_Result_Battle_Coin.font = font_Set;
			text_Result_Battle_Time.font = font_Set;
			text_Result_Battle_Ok.font = font_Set;
			text_Result_NewSpinner_Index.font = font_Set;
			text_Result_NewSpinner_Ok.font = font_Set;
			text_Result_NewSpinner_OkBook.font = font_Set;
			mode_GameNameText[0].font = font_Set;
			mode_GameNameText[1].font = font_Set;
			text_Result_PlusModeStart_Index.font = font_Set;
			text_Result_PlusModeStart_Ok.font = font_Set;
			text_Result_PlusModeStart_Guide.font = font_Set;
			text_plusModeNewBtn.font = font_Set;
			text_Result_PlusMode_Index.font = font_Set;
			text_Result_PlusMode_Ok.font = font_Set;
			text_Result_PlusMode_CombineResult.font = font_Set;
			tabModeSpinnerRotateText.font = font_Set;
			text_TabMode_Treasure.font = font_Set;
			text_TabMode_Guide.font = font_Set;
			text_TabMode_Yes.font = font_Set;
			text_TabMode_No.font = font_Set;
			text_PlusMode_Index.font = font_Set;
			text_TabMode_Index.font = font_Set;
			text_Result_Relic_Ok.font = font_Set;
			text_Result_Bonus_Ok.font = font_Set;
			text_Update_Index.font = font_Set;
			text_Update_Message.font = font_Set;
			text_Update_OK.font = font_Set;
			text_CashShop_Price[0].font = font_Set;
			text_CashShop_Price[1].font = font_Set;
			text_CashShop_Price[2].font = font_Set;
			text_CashShop_Price[3].font = font_Set;
			text_CashShop_Price[4].font = font_Set;
			text_CashShop_Price[5].font = font_Set;
			text_CashShop_Price[6].font = font_Set;
			text_CashShop_Price[7].font = font_Set;
			text_CashShop_Price[8].font = font_Set;
			// Tutorial text is set last. TutorialOn fills it later from the same language data.
			tutoText.font = font_Set;
	}
	//----------------------------------------
	//----------------------------------------
	//게임 언어 세팅

	//언어 폰트 교체--------------------------
	public Font font_Original, font_Arial, font_Set;
	//----------------------------------------

	//언어별 텍스트-----------------------------
	public Text text_Title_StartMsg, text_Title_WarningMsg, text_Down_NewSpinnerBtn, text_Down_SpinnerUpBtn, text_Down_BattleUpBtn, text_Down_FactoryBtn, text_Down_TreasureBtn;

	public Text text_Middle_AutoBattleBtn, text_Middle_FidgeBtn, text_Middle_BattleBtn, text_Middle_MagnetBtn, text_Middle_AutoMakeBtn, text_Middle_DiamondBonusBtn, text_Middle_CombineJump;

	public Text text_Fidge_InGame_Time, text_Fidge_InGame_Coins, text_Fidge_GetCoin, text_Fidge_TreasureBonus, text_Fidge_LevelBonus, text_Fidge_Total;

	public Text text_Battle_StageSelect, text_Battle_GetCoin, text_Battle_Destroy, text_Battle_BattleTime, text_Battle_InGameStage;

	public Text text_Factory_Guide;

	public Text[] text_Factory_Goods_Name, text_Factory_Buy;

	public Text text_Factory_Free, text_BattleUp_Guide;

	public Text[] text_BattleUp_Goods_Name, text_BattleUp_Buy;

	public Text text_BattleUp_Free, text_SpinnerUp_Guide, text_Treasure_Guide;

	public Text[] text_Treasure_Goods_Name, text_Treasure_Ing;

	public Text text_CashShop_Guide01, text_CashShop_Guide02;

	public Text[] text_CashShop_Goods_Name, text_CashShop_Goods_Info, text_CashShop_Buy, text_CashShop_Price;

	public Text text_Book_Guide, text_Book_Spinner, text_Book_Enemy, text_Achievement_Guide;

	public Text[] text_Achievement_Combine_Name, text_Achievement_Destroy_Name, text_Achievement_Autobattle_Name, text_Achievement_Fidget_Name, text_Achievement_PlayTime_Name;

	public Text[] text_Achievement_Combine_Info, text_Achievement_Destroy_Info, text_Achievement_Autobattle_Info, text_Achievement_Fidget_Info, text_Achievement_PlayTime_Info;

	public Text[] text_Achievement_Reward;

	public Text text_Google_GooglePlay, text_Google_Achievement, text_Google_Ranking;

	public Text text_Option_Index, text_Option_Music, text_Option_Sound, text_Option_Lating, text_Option_MoreGames, text_Option_Language, text_Option_QiutGames, text_Option_LanguageIndex;

	public Text text_End_Index, text_End_Message, text_End_Yes, text_End_No;

	public Text text_Pause_Index, text_Pause_Resume, text_Pause_Main;

	public Text text_Review_Index, text_Review_Message, text_Review_Yes;

	public Text text_Result_CoinJob_Index, text_Result_CoinJob_GetCoin, text_Result_CoinJob_Treasure, text_Result_CoinJob_Level, text_Result_CoinJob_Total, text_Result_CoinJob_Ok;

	public Text text_Result_Battle_Index, text_Result_Battle_Destory, text_Result_Battle_Coin, text_Result_Battle_Time, text_Result_Battle_Ok;

	public Text text_Result_NewSpinner_Index, text_Result_NewSpinner_Ok, text_Result_NewSpinner_OkBook;

	public Text text_Result_PlusModeStart_Index, text_Result_PlusModeStart_Ok, text_Result_PlusModeStart_Guide, text_plusModeNewBtn;

	public Text text_Result_PlusMode_Index, text_Result_PlusMode_Ok, text_Result_PlusMode_CombineResult;

	public Text text_PlusMode_Index, text_TabMode_Index, text_TabMode_Treasure, text_TabMode_Guide, text_TabMode_Yes, text_TabMode_No;

	public Image mode_ResultImgage;

	public Sprite[] mode_ResultSprite;

	public Image[] tabMode_TreasureImage;

	public Text text_Result_Relic_Ok, text_Result_Bonus_Ok;

	public Text text_Update_Index, text_Update_Message, text_Update_OK;
	//----------------------------------------

	//게임 첫 화면에서 스피너 만들어 보라고 지시해주는 부분
	public void TutorialOn()
	{
		// Shows the prompt for the current tutoNum. A step can disable every navigation button
		// except the one the player should press, move tutoText 210 units above the get button,
		// place the speech base on the text and loop a tutorial_NN animation. It changes no
		// tutoNum itself, and a value without a branch does nothing.
		Vector3 tutoTextPos = tutoText.transform.position;

		// Step 0 locks every menu and mode button but leaves the get button usable; GetSpinnerBtn
		// then moves to step 1. GameObject.Find only returns active objects, so the three named
		// shop buttons must be active whenever a step looks them up.
		if (tutoNum == 0)
		{
			//Kill UI
			GameObject.Find("CashShop_Button").GetComponent<Button>().enabled = false;
			GameObject.Find("CashShop_Button2").GetComponent<Button>().enabled = false;
			GameObject.Find("Factory_Button").GetComponent<Button>().enabled = false;
			ui_Down_Item.GetComponent<Button>().enabled = false;
			ui_Down_BattleUpgrade.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerBuy.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerUpgrade.GetComponent<Button>().enabled = false;
			ui_Up_Achievement.GetComponent<Button>().enabled = false;
			ui_Up_Book.GetComponent<Button>().enabled = false;
			ui_Up_Google.GetComponent<Button>().enabled = false;
			ui_Up_Option.GetComponent<Button>().enabled = false;
			ui_Up_Shop.GetComponent<Button>().enabled = false;
			ui_Middle_CoinJob.GetComponent<Button>().enabled = false;
			ui_Middle_Battle.GetComponent<Button>().enabled = false;
			ui_Middle_GameMode.GetComponent<Button>().enabled = false;
			ui_Middle_TabMode.GetComponent<Button>().enabled = false;


			//-----------------


			tutoTextPos = spinner_GetBtn.transform.position;
			tutoTextPos.y = tutoTextPos.y + 210;
			tutoText.transform.position = tutoTextPos;
			tutoText.text = AdjustDataMng.Instance.UIName(150);//이제__게임을__시작해보도록__하겠습니다
			tutoSpainBase.transform.position = tutoText.transform.position;
			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_01", true);
		}
		else if (tutoNum == 1)
		{
			// Step 1 gives back only the get button. On the next press GetSpinnerBtn fills the
			// charge bar and moves to step 2.
			spinner_GetBtn.enabled = true;
			tutoText.text = AdjustDataMng.Instance.UIName(151);//+버튼을 눌러서 스피너를 만들어라
			tutoSpainBase.gameObject.SetActive(true);
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
		}
		else if (tutoNum == 2)
		{
			// Step 2 turns spinner colliders back on (GetSpinnerBtn turned them off for the
			// two-second pause) and disables the get button, so dragging to combine is the only
			// thing left to do.
			GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");

			foreach (GameObject spinner in spinners)
			{
				spinner.GetComponent<BoxCollider2D>().enabled = true;
			}

			spinner_GetBtn.enabled = false;

			tutoText.text = AdjustDataMng.Instance.UIName(152);//합체는 비슷한 숫자랑 합치면 강해짐니당(손가락 확 돌리기 설명)

			tutoSpainBase.gameObject.SetActive(true);
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);

			GameObject[] tutoSpinners = GameObject.FindGameObjectsWithTag("Spinner");

			// Puts the first two spinners at fixed board spots for the combine demonstration. At
			// least two active Spinner-tagged objects must exist at this point.
			tutoSpinners[0].transform.position = new Vector3(-1.3f, 102, 0);
			tutoSpinners[1].transform.position = new Vector3(1.5f, 101.5f, 0);

			tutoSpain.gameObject.SetActive(true);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_02", true);
		}
		else if (tutoNum == 3)
		{
			//Kill UI

			GameObject.Find("CashShop_Button").GetComponent<Button>().enabled = false;
			// Step 3 repeats the full lock, this time including the get button, then re-enables
			// only the coin job entry. Menu_Middle_CoinJob moves to step 4.
			GameObject.Find("CashShop_Button2").GetComponent<Button>().enabled = false;
			GameObject.Find("Factory_Button").GetComponent<Button>().enabled = false;
			ui_Down_Item.GetComponent<Button>().enabled = false;
			ui_Down_BattleUpgrade.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerBuy.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerUpgrade.GetComponent<Button>().enabled = false;
			ui_Up_Achievement.GetComponent<Button>().enabled = false;
			ui_Up_Book.GetComponent<Button>().enabled = false;
			ui_Up_Google.GetComponent<Button>().enabled = false;
			ui_Up_Option.GetComponent<Button>().enabled = false;
			ui_Up_Shop.GetComponent<Button>().enabled = false;
			ui_Middle_CoinJob.GetComponent<Button>().enabled = false;
			ui_Middle_Battle.GetComponent<Button>().enabled = false;
			ui_Middle_GameMode.GetComponent<Button>().enabled = false;
			ui_Middle_TabMode.GetComponent<Button>().enabled = false;
			spinner_GetBtn.enabled = false;
			ui_Middle_CoinJob.GetComponent<Button>().enabled = true;

			tutoTextPos = spinner_GetBtn.transform.position;
			tutoTextPos.y = tutoTextPos.y + 210;
			tutoText.transform.position = tutoTextPos;
			tutoText.text = AdjustDataMng.Instance.UIName(153);//자동 수익화 모드 들어가라
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.gameObject.SetActive(true);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_07", true);
		}
		else if (tutoNum == 4)
		{
			//Kill UI
			ui_Middle_CoinJob.GetComponent<Button>().enabled = false;
			// Step 4 runs inside the coin job screen and disables its entry and Fidge_Back, so the
			// player cannot leave during the demonstration. Fidge_Back must be active for
			// GameObject.Find to return it.
			GameObject.Find("Fidge_Back").GetComponent<Button>().enabled = false;
			//-----------------
			tutoText.text = AdjustDataMng.Instance.UIName(154);//기다려봐라 스피너가 자동으로 증가할때가 왔다 but 한 개 밖에 못얻어서 재감
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_08", true);
		}
		else if (tutoNum == 5)
		{
			
			// Step 5 gives back the get button. GetSpinnerBtn moves to step 6 once the board count
			// is exactly 5 after a press.
			spinner_GetBtn.enabled = true;

			tutoTextPos = spinner_GetBtn.transform.position;
			tutoTextPos.y = tutoTextPos.y + 210;
			tutoText.transform.position = tutoTextPos;
			tutoText.text = AdjustDataMng.Instance.UIName(155);//5번 눌러 현재 스피너알 5개로 맞추면 강화 + 초기화 튜토리얼 옴
			tutoSpainBase.gameObject.SetActive(true);
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.gameObject.SetActive(true);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_01", true);
		}
		else if (tutoNum == 6)
		{
			//Kill UI
			GameObject.Find("CashShop_Button").GetComponent<Button>().enabled = false;
			// Step 6 locks everything except the battle entry; Menu_Middle_Battle moves to step 7.
			GameObject.Find("CashShop_Button2").GetComponent<Button>().enabled = false;
			GameObject.Find("Factory_Button").GetComponent<Button>().enabled = false;
			ui_Down_Item.GetComponent<Button>().enabled = false;
			ui_Down_BattleUpgrade.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerBuy.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerUpgrade.GetComponent<Button>().enabled = false;
			ui_Up_Achievement.GetComponent<Button>().enabled = false;
			ui_Up_Book.GetComponent<Button>().enabled = false;
			ui_Up_Google.GetComponent<Button>().enabled = false;
			ui_Up_Option.GetComponent<Button>().enabled = false;
			ui_Up_Shop.GetComponent<Button>().enabled = false;
			ui_Middle_CoinJob.GetComponent<Button>().enabled = false;
			ui_Middle_Battle.GetComponent<Button>().enabled = false;
			ui_Middle_GameMode.GetComponent<Button>().enabled = false;
			ui_Middle_TabMode.GetComponent<Button>().enabled = false;
			spinner_GetBtn.enabled = false;
			ui_Middle_Battle.GetComponent<Button>().enabled = true;

			tutoTextPos = spinner_GetBtn.transform.position;
			tutoTextPos.y = tutoTextPos.y + 210;
			tutoText.transform.position = tutoTextPos;
			tutoText.text = AdjustDataMng.Instance.UIName(156);//전투 들어가라
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_03", true);
		}
		else if (tutoNum == 7)
		{
			//Kill UI
			ui_Middle_Battle.GetComponent<Button>().enabled = false;
			// Step 7 runs on stage select and hides the way back from there. Menu_MIddle_Battle_In
			// moves to step 8.
			ui_Back_BattleSelect.GetComponent<Button>().enabled = false;
			//-----------------
			tutoText.text = AdjustDataMng.Instance.UIName(157);//몬스터 잡으러 가자~~
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_04", true);
		}
		else if (tutoNum == 8)
		{
			//Kill UI
			ui_Back_BattleSelect.GetComponent<Button>().enabled = true;
			// Step 8 runs during the first battle. It gives back the stage select back button,
			// disables the in-battle one and hides the pointing character. The prompt sits on the
			// get button with no 210 offset. UI_Clear_Back re-enables the in-battle button and
			// moves to step 9.
			ui_Back_BattleIn.GetComponent<Button>().enabled = false;
			//-----------------
			tutoTextPos = spinner_GetBtn.transform.position;
			tutoText.transform.position = tutoTextPos;
			tutoText.text = AdjustDataMng.Instance.UIName(158);
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.gameObject.SetActive(false);
		}
		else if (tutoNum == 9)
		{
			//Kill UI
			GameObject.Find("CashShop_Button").GetComponent<Button>().enabled = false;
			// Step 9 leaves only the spinner upgrade tab; Menu_Down_SpinnerUpgrade moves to step
			// 10.
			GameObject.Find("CashShop_Button2").GetComponent<Button>().enabled = false;
			GameObject.Find("Factory_Button").GetComponent<Button>().enabled = false;
			ui_Down_Item.GetComponent<Button>().enabled = false;
			ui_Down_BattleUpgrade.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerBuy.GetComponent<Button>().enabled = false;
			ui_Down_SpinnerUpgrade.GetComponent<Button>().enabled = false;
			ui_Up_Achievement.GetComponent<Button>().enabled = false;
			ui_Up_Book.GetComponent<Button>().enabled = false;
			ui_Up_Google.GetComponent<Button>().enabled = false;
			ui_Up_Option.GetComponent<Button>().enabled = false;
			ui_Up_Shop.GetComponent<Button>().enabled = false;
			ui_Middle_CoinJob.GetComponent<Button>().enabled = false;
			ui_Middle_Battle.GetComponent<Button>().enabled = false;
			ui_Middle_GameMode.GetComponent<Button>().enabled = false;
			ui_Middle_TabMode.GetComponent<Button>().enabled = false;
			spinner_GetBtn.enabled = false;
			ui_Down_SpinnerUpgrade.GetComponent<Button>().enabled = true;

			tutoTextPos = spinner_GetBtn.transform.position;
			tutoTextPos.y = tutoTextPos.y + 210;
			tutoText.transform.position = tutoTextPos;
			tutoText.text = AdjustDataMng.Instance.UIName(159);//강화 펼쳐라
			tutoSpainBase.gameObject.SetActive(true);
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.gameObject.SetActive(true);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_05", true);
		}
		else if (tutoNum == 10)
		{
			//Kill UI
			ui_Down_SpinnerUpgrade.GetComponent<Button>().enabled = false;
			// Step 10 runs in the upgrade panel and disables its tab and back button, so the panel
			// stays open while the last prompt shows.
			ui_Back_SpinnerUpdate.GetComponent<Button>().enabled = false;
			//-----------------
			tutoText.text = AdjustDataMng.Instance.UIName(160);//장비 강화 끝
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.AnimationState.SetAnimation(0, "tutorial_06", true);
		}
		else if (tutoNum == 11)
		{
			//UI 복구
			GameObject.Find("CashShop_Button").GetComponent<Button>().enabled = true;
			// Step 11 re-enables every button the earlier steps locked, including the upgrade
			// panel's back button. It then shows the bonus popup with the first relic image as the
			// completion screen.
			GameObject.Find("CashShop_Button2").GetComponent<Button>().enabled = true;
			GameObject.Find("Factory_Button").GetComponent<Button>().enabled = true;
			ui_Down_Item.GetComponent<Button>().enabled = true;
			ui_Down_BattleUpgrade.GetComponent<Button>().enabled = true;
			ui_Down_SpinnerBuy.GetComponent<Button>().enabled = true;
			ui_Down_SpinnerUpgrade.GetComponent<Button>().enabled = true;
			ui_Up_Achievement.GetComponent<Button>().enabled = true;
			ui_Up_Book.GetComponent<Button>().enabled = true;
			ui_Up_Google.GetComponent<Button>().enabled = true;
			ui_Up_Option.GetComponent<Button>().enabled = true;
			ui_Up_Shop.GetComponent<Button>().enabled = true;
			ui_Middle_CoinJob.GetComponent<Button>().enabled = true;
			ui_Middle_Battle.GetComponent<Button>().enabled = true;
			ui_Middle_GameMode.GetComponent<Button>().enabled = true;
			ui_Middle_TabMode.GetComponent<Button>().enabled = true;
			spinner_GetBtn.enabled = true;
			ui_Back_SpinnerUpdate.GetComponent<Button>().enabled = true;
			//-----------------
			//끝난당
			tutoText.text = AdjustDataMng.Instance.UIName(161);//끝난당
			tutoSpainBase.transform.position = tutoText.transform.position;

			tutoSpainBase.AnimationState.SetAnimation(0, "idle", false);
			tutoSpain.gameObject.SetActive(false);

			successEffect.gameObject.SetActive(true);

			successEffect.AnimationState.SetAnimation(0, "idle", false);

			// The result popup is shared. Each use activates one PopUp_* child and deactivates the
			// other six by name, so all seven must exist under resultUI.
			upGrade.popUp_BonusImage.sprite = upGrade.relicsImage[0];

			upGrade.popUp_BonusIndex.text = AdjustDataMng.Instance.UIName(163);//튜토리얼 클리어
			upGrade.popUp_BonusName.text = AdjustDataMng.Instance.UIName(164);//축하합니다
			SoundMgr.inst.ShotSound(4);
			resultUI.SetActive(true);

			resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(true);
			resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
		}
		else if (tutoNum == 12) 
		{
			// Step 12 hides the tutorial layer found by name. From here the back key works in
			// every scene.
			GameObject.Find("Tutorial").SetActive(false);
		}
	}

	//스피너 얻으면 숫자 오르고 내리는 부분
	public void Good_UI_SpinnerNum()
	{
		// Counts one new spinner and spends one charge. At exactly one charge left it also
		// disables the get button, above one it only decrements, and at zero only the spinner
		// count changes. Both counts are saved and flushed.
		spinner_NowNum++;

		spinner_Text_NowNum.text = spinner_NowNum.ToString() + " / " + spinner_MaxNum.ToString();

		// Disabling at the last charge keeps the button from reaching GetSpinnerBtn with nothing
		// to spend; GetSpinnerOn turns it back on.
		if (spinner_NowChargeNum == 1)
		{
			spinner_NowChargeNum--;

			spinner_Text_ChargeNum.text = AdjustDataMng.Instance.UIName(4)

				+ "\n(" + spinner_NowChargeNum.ToString() + "/" + spinner_MaxChargeNum.ToString() + ")";

			spinner_GetBtn.enabled = false;
		}

		else if (spinner_NowChargeNum > 0)
		{
			spinner_NowChargeNum--;

			spinner_Text_ChargeNum.text = AdjustDataMng.Instance.UIName(4)

				+ "\n(" + spinner_NowChargeNum.ToString() + "/" + spinner_MaxChargeNum.ToString() + ")";
		}

		PlayerPrefs.SetInt("SpinnerNowNum", spinner_NowNum);
		PlayerPrefs.SetInt("SpinnerNowChargeNum", spinner_NowChargeNum);

		PlayerPrefs.Save();
	}

	public void GetSpinnerOn()
	{
		// Adds a charge and keeps the button in step with the board: a full board disables it,
		// otherwise it is re-enabled.
		if (spinner_MaxNum == spinner_NowNum)
		{
			spinner_GetBtn.enabled = false;
		}
		else if (spinner_GetBtn.enabled == false)
		{
			spinner_GetBtn.enabled = true;
		}

		// With a cap of 5: at 3 charges the fill bar and timer restart and the count becomes 4. At
		// 4 the count becomes 5 but the bar and timer are left as they are. At 5 nothing changes.
		if (spinner_NowChargeNum < spinner_MaxChargeNum)
		{
			if (spinner_NowChargeNum < spinner_MaxChargeNum - 1)
			{
				objPool.spinner_GetBar.fillAmount = 0;
				objPool.creatTimer = 0;
			}
			spinner_NowChargeNum++;

			spinner_Text_ChargeNum.text = AdjustDataMng.Instance.UIName(4)

				+ "\n(" + spinner_NowChargeNum.ToString() + "/" + spinner_MaxChargeNum.ToString() + ")";

			PlayerPrefs.SetInt("SpinnerNowChargeNum", spinner_NowChargeNum);

			PlayerPrefs.Save();
		}
	}

	//스피너 게임기 버튼을 누르면 기계에서 스피너가 나옴
	public void GetSpinnerBtn()
	{
		// With no charges the button is disabled and nothing spawns. The click sound plays either
		// way.
		SoundMgr.inst.ShotSound(0);
		if (spinner_NowChargeNum <= 0)
		{
			spinner_GetBtn.enabled = false;
			return;
		}

		// A full charge bar is emptied and its timer restarted only while the board has room, for
		// example 9 spinners with a cap of 10. With a full board the bar stays full.
		if (objPool.spinner_GetBar.fillAmount == 1 & spinner_NowNum <= spinner_MaxNum - 1)
		{
			objPool.spinner_GetBar.fillAmount = 0;
			objPool.creatTimer = 0;
		}

		objPool.SpinnerPop();

		// Tutorial step 0: hides the prompt, saves step 1 and turns off spinner colliders so
		// nothing can be dragged during the pause. Step 1 appears two seconds later through
		// Invoke, which finds TutorialOn by name.
		if (tutoNum == 0)
		{
			//Kill UI
			tutoSpainBase.gameObject.SetActive(false);
			spinner_GetBtn.enabled = false;
			tutoText.text = string.Empty;
			tutoSpain.gameObject.SetActive(false);
			tutoNum = 1;
			PlayerPrefs.SetInt("TutorialNum", tutoNum);
			PlayerPrefs.Save();

			GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");

			foreach (GameObject spinner in spinners)
			{
				spinner.GetComponent<BoxCollider2D>().enabled = false;
			}

			Invoke("TutorialOn", 2);
		}
		else if (tutoNum == 1)
		{
			//Kill UI
			tutoSpainBase.gameObject.SetActive(false);

			// Step 1 fills the charge bar before moving to step 2, so the player sees the bar as
			// ready for the next stage of the tutorial.
			objPool.spinner_GetBar.fillAmount = 1;

			spinner_GetBtn.enabled = false;

			tutoText.text = string.Empty;

			tutoSpain.gameObject.SetActive(false);

			tutoNum = 2;
			PlayerPrefs.SetInt("TutorialNum", tutoNum);
			PlayerPrefs.Save();

			GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");

			foreach (GameObject spinner in spinners)
			{
				spinner.GetComponent<BoxCollider2D>().enabled = false;
			}

			Invoke("TutorialOn", 2);
		}

		// Checked after the pop and apart from the branches above, so step 5 ends only when this
		// press brings the count to exactly 5.
		if (tutoNum == 5 && spinner_NowNum == 5)
		{
			tutoNum = 6;
			PlayerPrefs.SetInt("TutorialNum", tutoNum);
			PlayerPrefs.Save();

			TutorialOn();
		}
	}

	//스피너가 줄어들면 숫자를 내리는 부분
	public void GetSpinnerReON()
	{
		// Counterpart of Good_UI_SpinnerNum for a spinner leaving the board. The count is saved
		// and flushed straight away.
		spinner_NowNum--;

		spinner_Text_NowNum.text = spinner_NowNum.ToString() + " / " + spinner_MaxNum.ToString();

		PlayerPrefs.SetInt("SpinnerNowNum", spinner_NowNum);

		PlayerPrefs.Save();

		// Once the tutorial is past step 3 a slot has just opened, so the button is re-enabled
		// even if no charges remain; GetSpinnerBtn then refuses the press and disables it again.
		if (tutoNum > 3)
		{
			spinner_GetBtn.enabled = true;
		}
	}

	//자동전투 강화를 관여하는 부분---------------------------------------------------------
	public void AutoBattleBtn(int inGameOn)
	{

		// inGameOn 0 restores the saved state when a battle starts: AutoBattleOn 2 (also the
		// default) turns auto battle on and starts dispatching, any other value turns it off.
		if (inGameOn == 0)
		{
			if (PlayerPrefs.GetInt("AutoBattleOn", 2) == 2)
			{
				autoBattle = true;
				
				ui_Middle_AutoBattle.GetComponent<Image>().sprite = btnImage_AutoBattle;

				// The dispatch interval shrinks by autoBattleDown percent of 3 seconds. For
				// example autoBattleDown 20 gives 3 - 0.6 = 2.4 s between dispatches.
				objPool.autoBattleNum = 3 - 3 * (objPool.autoBattleDown * 0.01f);

				PlayerPrefs.SetInt("AutoBattleOn", 2);

				StartCoroutine("AutoBattle");
			}
			else
			{
				autoBattle = false;

				ui_Middle_AutoBattle.GetComponent<Image>().sprite = btnImage_AutoBattleOff;

				objPool.autoBattle_GetBar.fillAmount = 0;

				objPool.autoBattle_Time = 0;
				PlayerPrefs.SetInt("AutoBattleOn", 1);

				// StopCoroutine with a string only stops coroutines started with the same string,
				// which is why AutoBattle is always started by name.
				StopCoroutine("AutoBattle");
			}
		}
		else if (inGameOn == 1)
		{
			// inGameOn 1 halts dispatching, for example when a wave is cleared, and leaves the
			// autoBattle flag and the pref unchanged.
			objPool.autoBattle_GetBar.fillAmount = 0;
			objPool.autoBattle_Time = 0;
			StopCoroutine("AutoBattle");
		}
		else if(inGameOn == 2)
		{
			// inGameOn 2 is the button toggle: a saved 1 turns it on and stores 2, anything else
			// turns it off and stores 1.
			if (PlayerPrefs.GetInt("AutoBattleOn", 2) == 1)
			{
				autoBattle = true;

				ui_Middle_AutoBattle.GetComponent<Image>().sprite = btnImage_AutoBattle;

				objPool.autoBattleNum = 3 - 3 * (objPool.autoBattleDown * 0.01f);

				PlayerPrefs.SetInt("AutoBattleOn", 2);

				StartCoroutine("AutoBattle");
			}
			else
			{
				autoBattle = false;

				ui_Middle_AutoBattle.GetComponent<Image>().sprite = btnImage_AutoBattleOff;

				objPool.autoBattle_GetBar.fillAmount = 0;

				objPool.autoBattle_Time = 0;
				PlayerPrefs.SetInt("AutoBattleOn", 1);

				StopCoroutine("AutoBattle");
			}
		}
	}

	IEnumerator AutoBattle()
	{
		// Sorts battleSpinners by attack, strongest first, once when the loop starts. The list is
		// not rebuilt while it runs, so spinners added later are only seen after a restart.
		SpinnerBattleZonePos(1);

		while (autoBattle)
		{
			// The wait comes first, so the first dispatch happens one interval after start. While
			// enemyWait is set (battle entry, wave clear) the ticks pass without dispatching.
			yield return new WaitForSeconds(objPool.autoBattleNum);
			//적이 모두 쓰러졌을 때 지연현상--------------------------------------
			if (enemyWait == false)
			{
				// Scans from the end of the list, which is the weakest spinner, and sends only the
				// first one that is ready and not already moving; break limits it to one per tick.
				// Each dispatch adds one to all three auto battle achievement counters and saves
				// them.
				for (int i = battleSpinners.Count - 1; i >= 0; i--)
				{
					//전투하지 않는 스피너를 찾고 전투 움직임을 참으로 만들어줌
					if (battleSpinners[i].GetComponent<Spinner>().ready
						& battleSpinners[i].GetComponent<Spinner>().battleMove == false)
					{
						battleSpinners[i].GetComponent<Spinner>().battleMove = true;

						battleSpinners[i].GetComponent<Spinner>().SearchEnemy();

						//자동전투 업적 증가
						objPool.Achievements_AutoBattle_Easy++;
						objPool.Achievements_AutoBattle_Normal++;
						objPool.Achievements_AutoBattle_Hard++;

						PlayerPrefs.SetInt("Achievements_AutoBattle_Easy", objPool.Achievements_AutoBattle_Easy);
						PlayerPrefs.SetInt("Achievements_AutoBattle_Normal", objPool.Achievements_AutoBattle_Normal);
						PlayerPrefs.SetInt("Achievements_AutoBattle_Hard", objPool.Achievements_AutoBattle_Hard);
						PlayerPrefs.Save();
						break;
					}
				}
			}
		}
	}

	//해리포터가 부릴 수 있는 주문===================================================================
	//자석---------------------------------------------------------
	public void MagnetBtn()
	{
		SoundMgr.inst.ShotSound(0);
		// Without a MagnetBuy value above 0, notice 6 shows instead. Once bought, the button
		// toggles between 2 (on) and 1 (off), and turning off also empties the magnet bar and
		// timer. The pref is set here without an explicit Save.
		if (PlayerPrefs.GetInt("MagnetBuy") > 0)
		{
			if (magnet == false)
			{
				magnet = true;
				ui_Middle_Magnet.GetComponent<Image>().sprite = btnImage_Magnet;
				ui_Middle_Magnet.transform.Find("UI").gameObject.SetActive(true);
				PlayerPrefs.SetInt("MagnetBuy", 2);
			}
			else
			{
				magnet = false;
				ui_Middle_Magnet.GetComponent<Image>().sprite = btnImage_MagnetOff;
				ui_Middle_Magnet.transform.Find("UI").gameObject.SetActive(false);
				PlayerPrefs.SetInt("MagnetBuy", 1);
				objPool.magnet_GetBar.fillAmount = 0;
				objPool.magnet_Time = 0;
			}
		}
		else
		{
			NoticePopUp(6);
		}
	}

	//자동 제조---------------------------------------------------------
	public void AutoMakeBtn()
	{
		SoundMgr.inst.ShotSound(0);
		// Same pattern as MagnetBtn for automatic spinner creation: notice 7 when not bought, and
		// turning off empties the auto make bar and timer.
		if (PlayerPrefs.GetInt("AutoMakeBuy") > 0)
		{
			if (autoMake == false)
			{
				autoMake = true;
				ui_Middle_AutoMake.GetComponent<Image>().sprite = btnImage_AutoMake;
				ui_Middle_AutoMake.transform.Find("UI").gameObject.SetActive(true);
				PlayerPrefs.SetInt("AutoMakeBuy", 2);
			}
			else
			{
				autoMake = false;
				ui_Middle_AutoMake.GetComponent<Image>().sprite = btnImage_AutoMakeOff;
				ui_Middle_AutoMake.transform.Find("UI").gameObject.SetActive(false);
				PlayerPrefs.SetInt("AutoMakeBuy", 1);
				objPool.autoMake_GetBar.fillAmount = 0;
				objPool.autoMake_Time = 0;
			}
		}
		else
		{
			NoticePopUp(7);
		}
	}

	//다이아 상자--------------------------------------------------------
	public void DiamondBoxBtn()
	{
		SoundMgr.inst.ShotSound(0);
		// Once bought, a press pays out only when the box bar is full. It hides the ready marker,
		// restarts the bar, adds one diamond and spawns a coin effect. A press before the bar
		// fills does nothing beyond the sound.
		if (PlayerPrefs.GetInt("DiamondBoxBuy") > 0)
		{
			if (objPool.diamondBox_GetBar.fillAmount >= 1)
			{
				noticeImage_DiamondBox.SetActive(false);
				objPool.diamondBox_GetBar.fillAmount = 0;
				objPool.diamondBox_Time = 0;
				// The button's position is passed to ScreenToWorldPoint as screen pixels. The
				// effect is shifted 0.5 units right and z is zeroed so it lies on the board plane.
				Vector3 coinEffectPos = Camera.main.ScreenToWorldPoint(ui_Middle_DiamondBox.transform.position);
				coinEffectPos.x = coinEffectPos.x + 0.5f;				
				coinEffectPos.z = 0;
				diamond_NowNum++;
				objPool.CoinEfcPop(coinEffectPos, 1, 1);
			}
		}
		else
		{
			NoticePopUp(8);
		}
	}
	//합치기 가속--------------------------------------------------------
	public void FastGlowBtn()
	{
		SoundMgr.inst.ShotSound(0);
		// Same toggle pattern for faster combining, with notice 9 when not bought. It has no bar
		// to reset.
		if (PlayerPrefs.GetInt("FastGlowBuy") > 0)
		{
			if (fastGlow == false)
			{
				fastGlow = true;
				ui_Middle_FastGlow.GetComponent<Image>().sprite = btnImage_FastGlow;
				ui_Middle_FastGlow.transform.Find("UI").gameObject.SetActive(true);
				PlayerPrefs.SetInt("FastGlowBuy", 2);
			}
			else
			{
				fastGlow = false;
				ui_Middle_FastGlow.GetComponent<Image>().sprite = btnImage_FastGlowOff;
				ui_Middle_FastGlow.transform.Find("UI").gameObject.SetActive(false);
				PlayerPrefs.SetInt("FastGlowBuy", 1);		
			}
		}
		else
		{
			NoticePopUp(9);
		}
	}


	//전투 게임에서만 획득하는 코인
	public void BattleCoin(int enemyScoreValue)
	{
		// An enemy worth 15 adds 15 normally and 30 while play.coinDouble is set.
		if (play.coinDouble == false)
		{
			battleCoinNum = battleCoinNum + enemyScoreValue;	
		}
		else
		{
			battleCoinNum = battleCoinNum + (enemyScoreValue * 2);
		}

	}

	//보스를 클리어 했을 경우 싹 다 리셋해줌
	public void BackToCombine()
	{
		// Returns every spinner and enemy to the combine board state after any screen. Clearing
		// enemyWait and hiding the wait character comes first.
		enemyWait = false;
		controlWaitSpain.gameObject.SetActive(false);
		//스피너 리셋--------------------------------------------
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			spinner.GetComponent<BoxCollider2D>().enabled = true;
			spinner.GetComponent<Spinner>().combine = false;
			spinner.GetComponent<Spinner>().ready = true;
			spinner.GetComponent<Spinner>().battle = false;
			spinner.GetComponent<Spinner>().battleMove = false;
			// Battle flags are cleared and the attack count refilled from spinnerAtkCountTemp, so
			// the next battle starts with a full count.
			spinner.GetComponent<Spinner>().spinnerAtkCount = spinner.GetComponent<Spinner>().spinnerAtkCountTemp;
			Vector3 combinePos = spinner.transform.position;
			// posSlot 99 marks a spinner with no saved slot; it goes to a random spot in x -1.9 to
			// 1.85 and y 98.5 to 104.5. A spinner with a slot reads the coordinates SpinnerPosSave
			// stored, with the same random range used when a key is missing.
			if (spinner.GetComponent<Spinner>().posSlot != 99)
			{
				combinePos.x = PlayerPrefs.GetFloat("spinnerPos_X" + spinner.GetComponent<Spinner>().posSlot,
					UnityEngine.Random.Range(-1.9f, 1.85f));
				combinePos.y = PlayerPrefs.GetFloat("spinnerPos_Y" + spinner.GetComponent<Spinner>().posSlot,
					UnityEngine.Random.Range(98.5f, 104.5f));
			}
			else
			{
				combinePos.Set(UnityEngine.Random.Range(-1.9f, 1.85f), UnityEngine.Random.Range(98.5f, 104.5f), 0);
			}
			spinner.transform.position = combinePos;
			spinner.GetComponent<Spinner>().StopCoroutine("SpinnerRotation");
			// The spin coroutine is stopped before the z rotation is zeroed, so it cannot turn the
			// spinner again afterwards.
			spinner.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0);
		}
		//----------------------------------------------------
		//적 리셋------------------------------------------------
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject enemy in enemies)
		{
			// Enemies go back to originalPos and are deactivated. Inactive objects are not
			// returned by FindGameObjectsWithTag, so later enemy searches skip them.
			enemy.transform.position = enemy.GetComponent<Battle>().originalPos;
			enemy.GetComponent<Battle>().ready = false;
			enemy.GetComponent<Battle>().StopCoroutine("MoveEnemy");
			enemy.GetComponent<Battle>().thisHpGage.SetActive(false);
			enemy.SetActive(false);
		}
		//---------------------------------------------------------
		//전투 하기 전 리스트 큐브---------------------------
		spinner_Battle.SetActive(false);
		//---------------------------------------------------
	}
		
	public void UI_Clear_Scene1()
	{
		// Runs before a menu panel opens. It resets the four bottom tabs to their off sprites at
		// the resting height and hides the top selection marker, backBox, the back button, every
		// list, the pickers, the language popup and all middle buttons. The top bar stays visible.
		SoundMgr.inst.ShotSound(0);
		ui_Down_SpinnerUpgrade.GetComponent<Image>().sprite = ui_Down_SpinnerUpgrade_Off;
		ui_Down_SpinnerUpgrade.transform.position = new Vector3(ui_Down_SpinnerUpgrade.transform.position.x,
			ui_Down_PosY.y, ui_Down_SpinnerUpgrade.transform.position.z);
		ui_Down_BattleUpgrade.GetComponent<Image>().sprite = ui_Down_BattleUpgrade_Off;
		ui_Down_BattleUpgrade.transform.position = new Vector3(ui_Down_BattleUpgrade.transform.position.x,
			ui_Down_PosY.y, ui_Down_BattleUpgrade.transform.position.z); 
		ui_Down_Item.GetComponent<Image>().sprite = ui_Down_Item_Off;
		ui_Down_Item.transform.position = new Vector3(ui_Down_Item.transform.position.x,
			ui_Down_PosY.y, ui_Down_Item.transform.position.z);
		ui_Down_SpinnerBuy.GetComponent<Image>().sprite = ui_Down_SpinnerBuy_Off;
		ui_Down_SpinnerBuy.transform.position = new Vector3(ui_Down_SpinnerBuy.transform.position.x,
			ui_Down_PosY.y, ui_Down_SpinnerBuy.transform.position.z);
		ui_Up_SelectImage.SetActive(false);
		backBox.SetActive(false);
		ui_Back.SetActive(false);
		ui_Cash_List.SetActive(false);
		ui_Book_List.SetActive(false);
		ui_Achievements_List.SetActive(false);
		ui_Google_List.SetActive(false);
		ui_Option_List.SetActive(false);
		ui_Item_List.SetActive(false);
		ui_Spinner_List.SetActive(false);
		ui_SpinnerUpgrade_List.SetActive(false);
		ui_BattleUpgrade_List.SetActive(false);
		ui_InGame_ModeSelect_GameMode.SetActive(false);
		ui_InGame_ModeSelect_Tab.SetActive(false);
		ui_Middle_CoinJob.SetActive(false);
		ui_Middle_Battle.SetActive(false);
		ui_Middle_GameMode.SetActive(false);
		ui_Middle_TabMode.SetActive(false);
		ui_Middle_AutoBattle.SetActive(false);
		ui_Middle_Magnet.SetActive(false);
		ui_Middle_AutoMake.SetActive(false);
		ui_Middle_DiamondBox.SetActive(false);
		ui_Middle_FastGlow.SetActive(false);
		ui_Middle_PosSave.SetActive(false);
		ui_Middle_PosSort.SetActive(false);
		ui_LanguagePopUp.SetActive(false);
	}

	public void UI_Clear_Scene2()
	{
		// The version used when entering a game mode. It also hides the new notice and the top bar
		// buttons and disables the three named shop buttons, but leaves backBox and the language
		// popup alone. UI_Clear_Back turns all of these back on.
		SoundMgr.inst.ShotSound(0);
		newNotice.SetActive(false);
		ui_Down_SpinnerUpgrade.GetComponent<Image>().sprite = ui_Down_SpinnerUpgrade_Off;
		ui_Down_SpinnerUpgrade.transform.position = new Vector3(ui_Down_SpinnerUpgrade.transform.position.x,
			ui_Down_PosY.y, ui_Down_SpinnerUpgrade.transform.position.z);
		ui_Down_BattleUpgrade.GetComponent<Image>().sprite = ui_Down_BattleUpgrade_Off;
		ui_Down_BattleUpgrade.transform.position = new Vector3(ui_Down_BattleUpgrade.transform.position.x,
			ui_Down_PosY.y, ui_Down_BattleUpgrade.transform.position.z); 
		ui_Down_Item.GetComponent<Image>().sprite = ui_Down_Item_Off;
		ui_Down_Item.transform.position = new Vector3(ui_Down_Item.transform.position.x,
			ui_Down_PosY.y, ui_Down_Item.transform.position.z);
		ui_Down_SpinnerBuy.GetComponent<Image>().sprite = ui_Down_SpinnerBuy_Off;
		ui_Down_SpinnerBuy.transform.position = new Vector3(ui_Down_SpinnerBuy.transform.position.x,
			ui_Down_PosY.y, ui_Down_SpinnerBuy.transform.position.z);
		GameObject.Find("CashShop_Button").GetComponent<Button>().enabled = false;
		GameObject.Find("CashShop_Button2").GetComponent<Button>().enabled = false;
		GameObject.Find("Factory_Button").GetComponent<Button>().enabled = false;
		ui_Up_SelectImage.SetActive(false);
		ui_Up_Shop.SetActive(false);
		ui_Up_Book.SetActive(false);
		ui_Up_Achievement.SetActive(false);
		ui_Up_Google.SetActive(false);
		ui_Up_Option.SetActive(false);
		ui_Back.SetActive(false);
		ui_Cash_List.SetActive(false);
		ui_Book_List.SetActive(false);
		ui_Achievements_List.SetActive(false);
		ui_Google_List.SetActive(false);
		ui_Option_List.SetActive(false);
		ui_Item_List.SetActive(false);
		ui_Spinner_List.SetActive(false);
		ui_SpinnerUpgrade_List.SetActive(false);
		ui_BattleUpgrade_List.SetActive(false);
		ui_InGame_ModeSelect_GameMode.SetActive(false);
		ui_InGame_ModeSelect_Tab.SetActive(false);
		ui_Middle_CoinJob.SetActive(false);
		ui_Middle_Battle.SetActive(false);
		ui_Middle_GameMode.SetActive(false);
		ui_Middle_TabMode.SetActive(false);
		ui_Middle_AutoBattle.SetActive(false);
		ui_Middle_Magnet.SetActive(false);
		ui_Middle_AutoMake.SetActive(false);
		ui_Middle_DiamondBox.SetActive(false);
		ui_Middle_FastGlow.SetActive(false);
		ui_Middle_PosSave.SetActive(false);
		ui_Middle_PosSort.SetActive(false);
	}
	//소형 뒤로가기//--------------------------------
	void Back()
	{
		// Shows the small back button and hides the middle buttons, but only in scene 1 while that
		// button is hidden. Every panel opener sets gameScene to 1 and calls UI_Clear_Scene1
		// (which hides ui_Back) before calling this, so that order must be kept.
		if (ui_Back.activeSelf == false & gameScene == 1)
		{
			ui_Back.SetActive(true);
			ui_Middle_CoinJob.SetActive(false);
			ui_Middle_Battle.SetActive(false);
			ui_Middle_GameMode.SetActive(false);
			ui_Middle_TabMode.SetActive(false);
			ui_Middle_AutoBattle.SetActive(false);
			ui_Middle_Magnet.SetActive(false);
			ui_Middle_AutoMake.SetActive(false);
			ui_Middle_DiamondBox.SetActive(false);
			ui_Middle_FastGlow.SetActive(false);
			ui_Middle_PosSave.SetActive(false);
			ui_Middle_PosSort.SetActive(false);
		}
	}
	//대형 백버튼//---------------------------------
	public void UI_Clear_Back()
	{
		// Common exit from any panel or mode back to the main board. The main music restarts
		// unless the current scene is 1, since panels and mode pickers do not change it.
		backGroundImage.sprite = bgImage_Main;

		if (gameScene != 1)
		{
			BgmMgr.inst.ShotBGM(0, true);
		}	

		SoundMgr.inst.ShotSound(0);

		// From a panel or picker: resets tabs and lists and shows the middle mode and feature
		// buttons again.
		if (gameScene == 1)
		{
			gameScene = 0;
			ui_Down_SpinnerUpgrade.GetComponent<Image>().sprite = ui_Down_SpinnerUpgrade_Off;
			ui_Down_SpinnerUpgrade.transform.position = new Vector3(ui_Down_SpinnerUpgrade.transform.position.x,
				ui_Down_PosY.y, ui_Down_SpinnerUpgrade.transform.position.z);
			ui_Down_BattleUpgrade.GetComponent<Image>().sprite = ui_Down_BattleUpgrade_Off;
			ui_Down_BattleUpgrade.transform.position = new Vector3(ui_Down_BattleUpgrade.transform.position.x,
				ui_Down_PosY.y, ui_Down_BattleUpgrade.transform.position.z); 
			ui_Down_Item.GetComponent<Image>().sprite = ui_Down_Item_Off;
			ui_Down_Item.transform.position = new Vector3(ui_Down_Item.transform.position.x,
				ui_Down_PosY.y, ui_Down_Item.transform.position.z);
			ui_Down_SpinnerBuy.GetComponent<Image>().sprite = ui_Down_SpinnerBuy_Off;
			ui_Down_SpinnerBuy.transform.position = new Vector3(ui_Down_SpinnerBuy.transform.position.x,
				ui_Down_PosY.y, ui_Down_SpinnerBuy.transform.position.z);
			ui_Up_SelectImage.SetActive(false);
			backBox.SetActive(false);
			ui_Back.SetActive(false);
			ui_Cash_List.SetActive(false);
			ui_Book_List.SetActive(false);
			ui_Achievements_List.SetActive(false);
			ui_Google_List.SetActive(false);
			ui_Option_List.SetActive(false);
			ui_Item_List.SetActive(false);
			ui_Spinner_List.SetActive(false);
			ui_SpinnerUpgrade_List.SetActive(false);
			ui_BattleUpgrade_List.SetActive(false);
			ui_LanguagePopUp.SetActive(false);
			ui_InGame_ModeSelect_GameMode.SetActive(false);
			ui_InGame_ModeSelect_Tab.SetActive(false);
			ui_Middle_CoinJob.SetActive(true);
			ui_Middle_Battle.SetActive(true);
			ui_Middle_GameMode.SetActive(true);
			ui_Middle_TabMode.SetActive(true);
			ui_Middle_Magnet.SetActive(true);
			ui_Middle_AutoMake.SetActive(true);
			ui_Middle_DiamondBox.SetActive(true);
			ui_Middle_FastGlow.SetActive(true);
			ui_Middle_PosSave.SetActive(true);
			ui_Middle_PosSort.SetActive(true);
		}
		else if (gameScene > 1)
		{
			//코인 모드 끝으로 검색해도 무방함.
			GameObject[] coinEffects = GameObject.FindGameObjectsWithTag("CoinEffect");
			foreach (GameObject coinEffect in coinEffects)
			{
				coinEffect.GetComponent<CoinEffect>().CoinSum();
				coinEffect.SetActive(false);
			}

			// Resets the mode timer and battle totals, closes every mode layer, shows the combine
			// group and the whole main UI, and refreshes the achievement lists.
			gameScene = 0;
			play.timer = 0;
			battleCoinNum=0;
			battleDestroyNum = 0;
			resultUI.SetActive(false);
			rotateCheck.SetActive(false);
			play.finger.SetActive(false);
			ui_InGame_Combine.SetActive(true);
			ui_InGame_CoinJob.SetActive(false);
			ui_InGame_Battle.SetActive(false);
			ui_InGame_Battle_Select.SetActive(false);
			ui_InGame_ModeSelect_GameMode.SetActive(false);
			ui_InGame_ModeSelect_Tab.SetActive(false);
			ui_InGame_TabMode.SetActive(false);
			ui_InGame_PlusMode.SetActive(false);
			spinner_CoinJob.SetActive(false);
			spinner_Combine.SetActive(true);
			GameObject.Find("CashShop_Button").GetComponent<Button>().enabled = true;
			GameObject.Find("CashShop_Button2").GetComponent<Button>().enabled = true;
			GameObject.Find("Factory_Button").GetComponent<Button>().enabled = true;
			ui_Up_Shop.SetActive(true);
			ui_Up_Book.SetActive(true);
			ui_Up_Achievement.SetActive(true);
			ui_Up_Google.SetActive(true);
			ui_Up_Option.SetActive(true);
			ui_Middle_CoinJob.SetActive(true);
			ui_Middle_Battle.SetActive(true);
			ui_Middle_GameMode.SetActive(true);
			ui_Middle_TabMode.SetActive(true);
			ui_Middle_Magnet.SetActive(true);
			ui_Middle_AutoMake.SetActive(true);
			ui_Middle_DiamondBox.SetActive(true);
			ui_Middle_FastGlow.SetActive(true);
			ui_Middle_PosSave.SetActive(true);
			ui_Middle_PosSort.SetActive(true);
			ui_Middle_AutoBattle.SetActive(false);
			ui_Down_BattleUpgrade.SetActive(true);
			ui_Down_SpinnerUpgrade.SetActive(true);
			ui_Down_Item.SetActive(true);
			ui_Down_SpinnerBuy.SetActive(true);
			upGrade.Achievements_Update();
			upGrade.Achievements_Update_PlayTime();
			adsDouble.SetActive(false);

			// Tutorial step 8 ends when the player leaves the first battle, and step 9 is saved.
			if (tutoNum == 8)
			{
				ui_Back_BattleIn.GetComponent<Button>().enabled = true;
				tutoNum = 9;
				PlayerPrefs.SetInt("TutorialNum", tutoNum);
				PlayerPrefs.Save();
				TutorialOn();
			}
		}
		// Runs for every scene, including 0, so spinners always return to saved or random spots
		// and enemies are hidden. The counters are redrawn because plus mode writes its own count
		// into the same label.
		BackToCombine();
		spinner_Text_NowNum.text = spinner_NowNum.ToString() + " / " + spinner_MaxNum.ToString();
		spinner_Text_ChargeNum.text = AdjustDataMng.Instance.UIName(4)
			+ "\n(" + spinner_NowChargeNum.ToString() + "/" + spinner_MaxChargeNum.ToString() + ")";
		resultUI.SetActive(false);
		ui_Pause.SetActive(false);
		clearEffect.gameObject.SetActive(false);
		// Each return reports total play time and asks Ads to check a front ad with code 5.
		GoogleMgr.Instance_Google.TimeAchievement(objPool.Achievements_TotalTime);
		ads.FrontAdsCheck(5);
	}

	//강화된 스피너의 위치를 저장하는 부분--------------
	public void SpinnerPosSave()
	{
		// Numbers the current spinners 0, 1, 2... in FindGameObjectsWithTag order. Each number
		// becomes the spinner's posSlot and its spinnerMainPos entry, and x and y are saved per
		// slot for BackToCombine. spinnerMainPos needs as many entries as there are active
		// spinners.
		int i = 0;
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			spinnerMainPos[i] = spinner.transform.position;
			spinner.GetComponent<Spinner>().posSlot = i;
			
			//pref 값 저장들---------------
			PlayerPrefs.SetFloat("spinnerPos_X" + i, spinner.transform.position.x);
			PlayerPrefs.SetFloat("spinnerPos_Y" + i, spinner.transform.position.y);
			// Also maps each spinnerNumber to its slot. Slot keys from an earlier save with more
			// spinners are left as they were.
			PlayerPrefs.SetInt("spinnerPosSave" + spinner.GetComponent<Spinner>().spinnerNumber, i);
			PlayerPrefs.Save();
			//----------------------------
			i++;
		}
		NoticePopUp(4);
	}
	//----------------------------------------------
	public void ModeChoice()
	{
		// Shared OK handler for the mode start popup: plus mode starts spawning and roulette mode
		// starts its countdown. Other scenes ignore it.
		if (gameScene == 5)
		{
			PlusMode_GetSpinnerBtn();
		}
		else if (gameScene == 6)
		{
			TabMode_ReadyBtn();
		}
	}
		
	public void Menu_Middle_Mode_Tab()
	{
		// Opens the roulette mode picker. All spinners are parked at the origin first, and a
		// combine in progress is ended through MagnetFastEnd.
		SoundMgr.inst.ShotSound(0);
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			spinner.transform.position = new Vector3(0, 0, 0);
		}

		if (objPool.combine_Obj01 != null | objPool.combine_Obj02 != null)
		{
			objPool.MagnetFastEnd();
		}
		//스피너가 합치기 중이 아닐 때
		if (ui_InGame_Battle_Select.activeSelf == false & ui_InGame_Battle.activeSelf == false)
		{			
			// Outside battle it swaps the plus picker for the roulette one. From stage select or
			// battle the press acts as a back button instead.
			gameScene = 1;
			ui_InGame_ModeSelect_GameMode.SetActive(false);
			ui_Middle_TabMode.SetActive(false);
			ui_InGame_ModeSelect_Tab.SetActive(true);
			ui_Middle_GameMode.SetActive(true);
			int treasureNum = PlayerPrefs.GetInt("TabTreasureNum", 0);

			// Shows every treasure won so far. With TabTreasureNum 2, images 1 and 2 get their
			// sprites and buttons, and the description ends on box 2 because each call overwrites
			// it. Both arrays need TabTreasureNum + 1 entries.
			for (int i = 0; i<treasureNum; i++)
			{
				tabMode_TreasureImage[i + 1].sprite = mode_ResultSprite[i+1];
				tabMode_TreasureImage[i + 1].GetComponent<Button>().enabled = true;
				TabMode_TreasureBtn(i + 1);
			}

		}
		else
		{
			UI_Clear_Back();
		}
	}

	public void Menu_Middle_TabMode()
	{
		// Enters roulette mode (scene 6): hides board UI, works out the level's target, scatters
		// spinners and opens the start popup, whose OK reaches TabMode_ReadyBtn through
		// ModeChoice.
		BgmMgr.inst.ShotBGM(2, true);
		SoundMgr.inst.ShotSound(0);
		gameScene = 6;
		UI_Clear_Scene2();
		backGroundImage.sprite = bgImage_Fidget;
		ui_InGame_Combine.SetActive(false);
		ui_InGame_Battle.SetActive(false);
		ui_InGame_Battle_Select.SetActive(false);
		ui_InGame_ModeSelect_GameMode.SetActive(false);
		ui_InGame_ModeSelect_Tab.SetActive(false);
		spinner_Battle.SetActive(false);
		ui_Middle_CoinDouble.SetActive(false);
		ui_Down_BattleUpgrade.SetActive(false);
		ui_Down_SpinnerUpgrade.SetActive(false);
		ui_Down_Item.SetActive(false);
		ui_Down_SpinnerBuy.SetActive(false);
		ui_InGame_TabMode.SetActive(true);

		// Target for the level. Pass 0 sets 10000 and each later pass adds 30% truncated: level 1
		// is 10000, level 2 is 13000, level 3 is 16900. At level 0 the loop does not run and the
		// old target stays.
		for (int i = 0; i < tabModeLevelNum; i++)
		{
			if(i > 0)
			{
				tabModeChallengeNum = tabModeChallengeNum+(int)(tabModeChallengeNum * 0.3f);
			}
			else
			{
				tabModeChallengeNum = 10000;
			}
		}
		tabModeTimeText.text = "30.0";
		tabModeTimeBar.fillAmount = 1;
		tabModeRotateText.text = "0/"+tabModeChallengeNum.ToString();
		tabModeRotateBar.fillAmount = 1;
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			// The gain per tap is the sum of spinnerType + 1 over all spinners; types 0, 2 and 4
			// give 1 + 3 + 5 = 9. Spinners are also scattered in x -1.7 to 1.8 and y 99.3 to 104.
			tabModeTabNum = tabModeTabNum + spinner.GetComponent<Spinner>().spinnerType + 1;
			Vector3 randomPos = spinner.transform.position;
			randomPos.Set(UnityEngine.Random.Range(-1.7f, 1.8f),
				UnityEngine.Random.Range(99.3f, 104f), 0);
			spinner.transform.position = randomPos;
		}

		// The sum is shown only as a hint and then zeroed, so the run starts from 0 rotations.
		tabModeSpinnerRotateText.text = AdjustDataMng.Instance.UIName(206)+": "+tabModeTabNum;

		tabModeTabNum = 0;
		resultUI.SetActive(true);
		resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(true);
		resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
		text_Result_PlusModeStart_Index.text = AdjustDataMng.Instance.UIName(199);
		text_Result_PlusModeStart_Guide.text = "\n"+AdjustDataMng.Instance.UIName(208);
		// The OK button names the level about to be attempted.
		text_Result_PlusModeStart_Ok.text ="LV."+ tabModeLevelNum .ToString()+" "+AdjustDataMng.Instance.UIName(203);
	}

	public void TabMode_ReadyBtn()
	{
		// Starts a roulette attempt. The target is recomputed because a win raises the level
		// before Mode_End calls this again. The bars are reset and TabMode_TimeLimited is started
		// by name so Mode_End can stop it.
		resultUI.SetActive(false);		
		SoundMgr.inst.ShotSound(0);
		for (int i = 0; i < tabModeLevelNum; i++)
		{
			if(i > 0)
			{
				tabModeChallengeNum = tabModeChallengeNum+(int)(tabModeChallengeNum * 0.3f);
			}
			else
			{
				tabModeChallengeNum = 10000;
			}
		}
		tabModeTimeText.text = "30.0";
		tabModeTimeBar.fillAmount = 1;
		tabModeRotateText.text = "0/" + tabModeChallengeNum.ToString();
		tabModeRotateBar.fillAmount = 1;
		StartCoroutine("TabMode_TimeLimited");
	}

	IEnumerator TabMode_TimeLimited()
	{
		// Plays the start animation and waits until it finishes before the 30 second clock begins.
		eventStart.gameObject.SetActive(true);
		Spine.TrackEntry track = eventStart.AnimationState.SetAnimation(0, "idle", false);
		yield return new WaitForSpineAnimationComplete(track);
		eventStart.gameObject.SetActive(false);

		float timeLimited = 30.0f;

		while(true)
		{
			// Ticks every 0.1 s of scaled time, so Pause (timeScale 0) freezes it. Success is
			// tested before timeout, so reaching the target on the last tick still counts.
			yield return new WaitForSeconds(0.1f);
			timeLimited = timeLimited - 0.1f;
			tabModeTimeText.text = timeLimited.ToString("N1");
			// 100*t/30*0.01 is t/30, so 15 seconds left shows a half-full bar.
			tabModeTimeBar.fillAmount = 100*timeLimited/30.0f*0.01f;
			if(tabModeTabNum >= tabModeChallengeNum)
			{
				// Every third level gives a treasure instead of diamonds, and adds the level number to
				// the auto-coin bonus percent. Level 3 itself takes the else branch, which also sets a
				// 5 s auto-coin period and starts the auto-coin loop.
				if (tabModeLevelNum % 3 == 0)
				{
					if(tabModeLevelNum >3)
					{

						tabMode_autoGetCoinPlusNum += tabModeLevelNum;

						PlayerPrefs.SetFloat("TabMode_autoGetTimeNum", tabMode_autoGetTimeNum);
						PlayerPrefs.SetInt("TabMode_autoGetCoinPlusNum", tabMode_autoGetCoinPlusNum);
					}
					else
					{
						tabMode_autoGetCoinPlusNum += tabModeLevelNum;
						tabMode_autoGetTimeNum = 5;
						StartCoroutine("TabAutoCoinGet");
						PlayerPrefs.SetFloat("TabMode_autoGetTimeNum", tabMode_autoGetTimeNum);
						PlayerPrefs.SetInt("TabMode_autoGetCoinPlusNum", tabMode_autoGetCoinPlusNum);
					}
					SoundMgr.inst.ShotSound(4);
					resultUI.SetActive(true);
					resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(true);
					resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
					mode_ResultImgage.gameObject.SetActive(true);

					// TabTreasureNum counts treasures won. Treasure n+1 uses
					// mode_ResultSprite[n+1] and text id 209+n+1, and the stored count goes up by
					// one.
					int treasureNum = PlayerPrefs.GetInt("TabTreasureNum", 0);
					mode_ResultImgage.sprite = mode_ResultSprite[treasureNum+1];
					tabMode_TreasureImage[treasureNum+1].sprite = mode_ResultSprite[treasureNum+1];
					PlayerPrefs.SetInt("TabTreasureNum", treasureNum + 1);

					text_Result_PlusMode_CombineResult.text = "["+"LV."+tabModeLevelNum .ToString()+" "+AdjustDataMng.Instance.UIName(205)
						+"]\n"+AdjustDataMng.Instance.UIName(201)+": "+AdjustDataMng.Instance.UIName(209+treasureNum+1);
					text_Result_PlusMode_Ok.text = "LV." +(tabModeLevelNum+1).ToString()+" "
						+AdjustDataMng.Instance.UIName(203);
				}
				else
				{
					// Other levels pay 10 diamonds through Play's GetDiamond coroutine and show
					// sprite 0.
					play.StartCoroutine("GetDiamond", 10);
					SoundMgr.inst.ShotSound(4);
					resultUI.SetActive(true);
					resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(true);
					resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
					resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
					mode_ResultImgage.gameObject.SetActive(true);
					mode_ResultImgage.sprite = mode_ResultSprite[0];

					text_Result_PlusMode_CombineResult.text = "["+"LV."+tabModeLevelNum .ToString()+" "+AdjustDataMng.Instance.UIName(205)
						+"]\n"+AdjustDataMng.Instance.UIName(202) + " + 10";
					text_Result_PlusMode_Ok.text = "LV." +(tabModeLevelNum+1).ToString()+" "
						+AdjustDataMng.Instance.UIName(203);
				}
				// The level only rises while it is 27 or less, so it stops at 28 and later wins
				// replay that target.
				if (tabModeLevelNum <= 27)
				{
					tabModeLevelNum++;
					PlayerPrefs.SetInt("TabModeLevel", tabModeLevelNum);
				}
				break;
			}
			else if(timeLimited < 0)
			{
				// Timeout: the result shows failure with no image, and the level is unchanged, so
				// the same target comes back.
				SoundMgr.inst.ShotSound(4);
				resultUI.SetActive(true);
				resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(true);
				resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
				mode_ResultImgage.gameObject.SetActive(false);

				text_Result_PlusMode_CombineResult.text ="\n\n"+"["+"LV."+tabModeLevelNum .ToString()+" "+AdjustDataMng.Instance.UIName(204)
					+"]\n\n"+AdjustDataMng.Instance.UIName(209);
				text_Result_PlusMode_Ok.text = AdjustDataMng.Instance.UIName(177);
				break;
			}
		}
	}
		
	public void TabRotateSum()
	{
		// Called once per tap. Each spinner adds its type + 1 and starts its rotation coroutine,
		// and the labels are redrawn after every addition.
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			tabModeTabNum = tabModeTabNum + spinner.GetComponent<Spinner>().spinnerType + 1;
			tabModeRotateText.text = tabModeTabNum.ToString() + "/" + tabModeChallengeNum.ToString();
			// The fraction is worked out in int before the 0.01f scale. With a target of 10000 and
			// 2550 done, 100*7450/10000 = 74, so the bar falls in whole-percent steps.
			tabModeRotateBar.fillAmount = 100*(tabModeChallengeNum-tabModeTabNum)/tabModeChallengeNum*0.01f;
			spinner.GetComponent<Spinner>().StartCoroutine("SpinnerRotation");
		}
	}

	IEnumerator TabAutoCoinGet()
	{		
		while(true)
		{
			// Endless loop started by the level-3 roulette reward. Every tabMode_autoGetTimeNum
			// seconds, while on the main board or a panel (gameScene 0 or 1), it grants the sum of
			// spinnerType + 1 over all spinners plus the percent bonus.
			tabMode_autoGetCoin = 0;
			yield return new WaitForSeconds(tabMode_autoGetTimeNum);
			if(gameScene<=1)
			{
				GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");

				foreach (GameObject spinner in spinners)
				{
					tabMode_autoGetCoin +=spinner.GetComponent<Spinner>().spinnerType+1;
				}
				// With a sum of 20 and a bonus of 9: 20 + (int)(20*9*0.01) = 20 + (int)1.8 = 21
				// coins.
				tabMode_autoGetCoin += (int)(tabMode_autoGetCoin*tabMode_autoGetCoinPlusNum*0.01);

				play.StartCoroutine("AutoGetCoin",tabMode_autoGetCoin);
				// AutoCoinText runs up to its first yield during this call, so it reads the total
				// before the next pass zeroes it.
				StartCoroutine("AutoCoinText");
			}

		}
	}

	IEnumerator AutoCoinText()
	{
		// Floats the +N label up 1.5 units every 0.05 s. After the 28th move (42 units, about 1.35
		// s) it jumps back to where it started and hides, ready for the next tick.
		tabModeAutoCoinText.gameObject.SetActive(true);
		int bonusCoinTextPosNum = 0;
		Vector3 bonusCoinTextPos = tabModeAutoCoinText.transform.position;
		Vector3 bonusCoinTextPosTemp = bonusCoinTextPos;
		tabModeAutoCoinText.text = "+ "+tabMode_autoGetCoin.ToString();
		while (true)
		{
			bonusCoinTextPosNum ++;
			bonusCoinTextPos.y = bonusCoinTextPos.y+1.5f;
			tabModeAutoCoinText.transform.position=bonusCoinTextPos;

			if(bonusCoinTextPosNum>27)
			{
				tabModeAutoCoinText.transform.position = bonusCoinTextPosTemp;
				tabModeAutoCoinText.gameObject.SetActive(false);
				break;
			}

			yield return new WaitForSeconds(0.05f);	
		}
	}

	public void TabMode_TreasureBtn(int boxValue)
	{
		// Describes treasure box 1 to 9: name id 209 + box and a bonus of 3 times the box number,
		// so box 4 uses id 213 and +12%. Any other value leaves the text unchanged.
		if (boxValue == 1)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(210)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +3%";
		}
		else if (boxValue == 2)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(211)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +6%";
		}
		else if (boxValue == 3)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(212)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +9%";
		}
		else if (boxValue == 4)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(213)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +12%";
		}
		else if (boxValue == 5)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(214)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +15%";
		}
		else if (boxValue == 6)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(215)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +18%";
		}
		else if (boxValue == 7)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(216)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +21%";
		}
		else if (boxValue == 8)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(217)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +24%";
		}
		else if (boxValue == 9)
		{
			text_TabMode_Treasure.text = AdjustDataMng.Instance.UIName(218)+"\n"
				+AdjustDataMng.Instance.UIName(200) + " +27 %";
		}

	}

	public void Mode_End()
	{
		// OK or back handler for a mode result popup. Plus mode does the same as PlusMode_End.
		if (gameScene == 5)
		{
			StopCoroutine("PlusMode_GetSpinnerOn");
			StopCoroutine("PlusMode_TimeLimited");
			spinner_NowNum_PlusMode = 0;
			GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
			foreach (GameObject spinner in spinners)
			{
				spinner.SetActive(false);
				spinner.transform.position = spinner.GetComponent<Spinner>().originalPos;
			}
			if(mode_CoolTime[0])
			{
				// Stamps the cooldown start again at the end of the run, so the 600 s lock counts
				// from here.
				PlayerPrefs.SetString("SaveLastTime_PlusMode", System.DateTime.Now.ToString());
				PlayerPrefs.Save();
				StartCoroutine("PlusModeCoolTimeGO");
			}		
			objPool.SpinnerDataLoad();
			UI_Clear_Back();
		}
		else if(gameScene == 6)
		{
			// In roulette mode, a count below the target means a failed or abandoned run and
			// returns to the board. Reaching it starts the next level at once through
			// TabMode_ReadyBtn.
			if(tabModeTabNum<tabModeChallengeNum)
			{
				StopCoroutine("TabMode_TimeLimited");
				tabModeTabNum=0;
				GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
				foreach (GameObject spinner in spinners)
				{
					spinner.SetActive(false);
					spinner.transform.position = spinner.GetComponent<Spinner>().originalPos;
				}
				objPool.SpinnerDataLoad();
				UI_Clear_Back();
			}
			else
			{
				tabModeTabNum = 0;
				TabMode_ReadyBtn();
			}

		}
	}

	//mod 3만 들어가야됨
	public void Menu_Middle_Mode_GameMode()//------------------------------
	{
		// Opens the plus mode picker, mirroring Menu_Middle_Mode_Tab: spinners are parked at the
		// origin and a running combine is ended first.
		SoundMgr.inst.ShotSound(0);
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			spinner.transform.position = new Vector3(0, 0, 0);
		}

		if (objPool.combine_Obj01 != null | objPool.combine_Obj02 != null)
		{
			objPool.MagnetFastEnd();
		}

		//스피너가 합치기 중이 아닐 때
		if (ui_InGame_Battle_Select.activeSelf == false & ui_InGame_Battle.activeSelf == false)
		{
			gameScene = 1;
			ui_InGame_ModeSelect_GameMode.SetActive(true);
			ui_Middle_TabMode.SetActive(true);
			ui_InGame_ModeSelect_Tab.SetActive(false);
			ui_Middle_GameMode.SetActive(false);
			mode_TimeText[0].font = font_Set;

			// A count of zero or less clears the lock and the SaveLastTime_PlusModeOn pref and
			// shows the ready label.
			if (mode_CoolTimeNum[0] <= 0)
			{
				mode_CoolTime[0] = false;
				mode_TimeText[0].text = AdjustDataMng.Instance.UIName(196);
				mode_Button[0].enabled = true;
				mode_Button[0].GetComponent<Image>().color = new Color(1, 1, 1, 1);
				PlayerPrefs.SetInt("SaveLastTime_PlusModeOn", 0);
			}
			else
			{
				// Otherwise it shows minutes :seconds; 125 seconds gives 02 :05.
				mode_TimeText[0].text = AdjustDataMng.Instance.UIName(31) + " " + 
					((int)(mode_CoolTimeNum[0] / 60)).ToString("00") + " :" + (mode_CoolTimeNum[0] % 60).ToString("00");
			}
		}
		else
		{
			UI_Clear_Back();
		}
	}

	public void Menu_Middle_PlusMode()
	{
		// Enters plus mode (scene 5): hides board UI, shows 30 and 0 / 10, and hides every spinner
		// at originalPos so the run starts with an empty board. The start popup's OK reaches
		// PlusMode_GetSpinnerBtn through ModeChoice.
		BgmMgr.inst.ShotBGM(2, true);
		SoundMgr.inst.ShotSound(0);
		gameScene = 5;
		UI_Clear_Scene2();
		backGroundImage.sprite = bgImage_Fidget;
		ui_InGame_Combine.SetActive(false);
		ui_InGame_Battle.SetActive(false);
		ui_InGame_Battle_Select.SetActive(false);
		ui_InGame_ModeSelect_GameMode.SetActive(false);
		ui_InGame_ModeSelect_Tab.SetActive(false);
		spinner_Battle.SetActive(false);
		ui_Middle_CoinDouble.SetActive(false);
		ui_Down_BattleUpgrade.SetActive(false);
		ui_Down_SpinnerUpgrade.SetActive(false);
		ui_Down_Item.SetActive(false);
		ui_Down_SpinnerBuy.SetActive(false);
		ui_InGame_PlusMode.SetActive(true);
		plusModeTimeText.text = "30";
		spinner_Text_NowNum.text = spinner_NowNum_PlusMode.ToString() + " / 10";

		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			spinner.SetActive(false);
			spinner.transform.position = spinner.GetComponent<Spinner>().originalPos;
		}
		resultUI.SetActive(true);
		resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(true);
		resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
		text_Result_PlusModeStart_Index.text = AdjustDataMng.Instance.UIName(192);
		text_Result_PlusModeStart_Guide.text = " " + AdjustDataMng.Instance.UIName(194);
		text_Result_PlusModeStart_Ok.text = AdjustDataMng.Instance.UIName(177);
	}

	public void PlusMode_GetSpinnerBtn()
	{
		// On the first press of a run (count 0) it locks the mode and saves the flag and timestamp
		// that Start reads after a restart. It then dims the button and starts the 30 second
		// timer.
		resultUI.SetActive(false);
		SoundMgr.inst.ShotSound(0);

		if (spinner_NowNum_PlusMode == 0)
		{
			mode_CoolTime[0] = true;

			PlayerPrefs.SetInt("SaveLastTime_PlusModeOn", 1);
			PlayerPrefs.SetString("SaveLastTime_PlusMode", System.DateTime.Now.ToString());
			PlayerPrefs.Save();

			mode_Button[0].enabled = false;
			mode_Button[0].GetComponent<Image>().color = new Color(1, 1, 1, 0.6f);			
			StartCoroutine("PlusMode_TimeLimited");
		}


		// Stopping before starting keeps a single spawn loop running if OK is pressed again.
		StopCoroutine("PlusMode_GetSpinnerOn");
		StartCoroutine("PlusMode_GetSpinnerOn");
	}

	IEnumerator PlusMode_GetSpinnerOn()
	{
		// Spawns one spinner a second until the run holds 10. The first spawn is immediate.
		while (spinner_NowNum_PlusMode < 10)
		{
			spinner_NowNum_PlusMode++;

			objPool.SpinnerPop();

			spinner_Text_NowNum.text = spinner_NowNum_PlusMode.ToString() + " / 10";

			yield return new WaitForSeconds(1);
		}
	}

	IEnumerator PlusMode_TimeLimited()
	{
		// Counts down 30 seconds of scaled time, shown with one decimal place, then ends the run.
		float timeLimited = 30.0f;

		while(true)
		{
			yield return new WaitForSeconds(0.1f);
			timeLimited = timeLimited - 0.1f;
			plusModeTimeText.text = timeLimited.ToString("N1");
			if(timeLimited < 0)
			{
				SpinnerBattleZonePos(3);
				SoundMgr.inst.ShotSound(4);
				resultUI.SetActive(true);
				resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(true);
				resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
				resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
				mode_ResultImgage.gameObject.SetActive(true);
				mode_ResultImgage.sprite = mode_ResultSprite[0];

				text_Result_PlusMode_Index.text = AdjustDataMng.Instance.UIName(178);

				// Sorted by type highest first, so the best spinner's type is paid as diamonds; a
				// top spinner of type 7 pays 7. At least one Spinner-tagged object must be active
				// at that moment.
				int value = battleSpinners[0].GetComponent<Spinner>().spinnerType;

				text_Result_PlusMode_CombineResult.text = AdjustDataMng.Instance.UIName(192) + " " +value+" "
					+ AdjustDataMng.Instance.UIName(193)+"\n"+AdjustDataMng.Instance.UIName(202) + " + "+value;

				play.StartCoroutine("GetDiamond",value);
				StopCoroutine("PlusMode_GetSpinnerOn");
				StopCoroutine("PlusMode_TimeLimited");
				break;
			}
		}
	}

	IEnumerator PlusModeCoolTimeGO()
	{
		// Rebuilds the remaining cooldown from the saved SaveLastTime_PlusMode string, which must
		// exist and parse as a DateTime. Both times go through ToString and Parse, so their
		// difference is in whole seconds.
		string lastTime_PlusMode = PlayerPrefs.GetString("SaveLastTime_PlusMode");
		System.DateTime lastDateTime_PlusMode = System.DateTime.Parse(lastTime_PlusMode);
		string gmaeEndTime_PlusMode = System.DateTime.Now.ToString();
		System.DateTime gmaeEndDateTime_PlusMode = System.DateTime.Parse(gmaeEndTime_PlusMode);
		System.TimeSpan coolTime_PlusMode_IngTime = gmaeEndDateTime_PlusMode - lastDateTime_PlusMode;
		double coolTime_PlusMode_MiddileTime = coolTime_PlusMode_IngTime.TotalSeconds;
		// Saved 130 s ago gives 600 - 130 = 470. The loop decrements before displaying, so the
		// first label reads 07 :49.
		mode_CoolTimeNum[0] = 600 - coolTime_PlusMode_MiddileTime;
		while (true)
		{
			mode_CoolTimeNum[0]--;
			mode_TimeText[0].text = AdjustDataMng.Instance.UIName(31) + " " +
				((int)(mode_CoolTimeNum[0] / 60)).ToString("00") + " :" + (mode_CoolTimeNum[0] % 60).ToString("00");
			// If more than 600 s have passed the first pass already unlocks the mode. Otherwise it
			// ticks once per second of scaled time.
			if (mode_CoolTimeNum[0] <= 0)
			{
				mode_CoolTime[0] = false;
				mode_TimeText[0].text = AdjustDataMng.Instance.UIName(196);
				mode_Button[0].enabled = true;
				mode_Button[0].GetComponent<Image>().color = new Color(1, 1, 1, 1);
				PlayerPrefs.SetInt("SaveLastTime_PlusModeOn", 0);
				break;
			}
			yield return new WaitForSeconds(1f);
		}
	}

	public void PlusMode_End()
	{
		// Leaves plus mode early or after the result. It stops both coroutines, hides the run's
		// spinners and restarts the cooldown clock if the run had locked the mode.
		StopCoroutine("PlusMode_GetSpinnerOn");
		StopCoroutine("PlusMode_TimeLimited");
		spinner_NowNum_PlusMode = 0;
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			spinner.SetActive(false);
			spinner.transform.position = spinner.GetComponent<Spinner>().originalPos;
		}

		// The lock is only restamped when this run set it, so leaving from the start popup does
		// not start a cooldown.
		if(mode_CoolTime[0])
		{
			PlayerPrefs.SetString("SaveLastTime_PlusMode", System.DateTime.Now.ToString());
			PlayerPrefs.Save();
			StartCoroutine("PlusModeCoolTimeGO");
		}

		objPool.SpinnerDataLoad();
		UI_Clear_Back();
	}

	//mod 4
	public void Menu_Middle_CoinJob()
	{
		// Enters the coin job mode (scene 2), or returns to the board if it is already open. Music
		// switches to track 2 either way.
		BgmMgr.inst.ShotBGM(2, true);
		if (ui_InGame_CoinJob.activeSelf == false)
		{
			gameScene = 2;
			UI_Clear_Scene2();
			play.CoinJob_Reset();
			backGroundImage.sprite = bgImage_Fidget;
			ui_InGame_Combine.SetActive(false);
			ui_InGame_Battle.SetActive(false);
			ui_InGame_Battle_Select.SetActive(false);
			ui_InGame_ModeSelect_GameMode.SetActive(false);
			ui_InGame_ModeSelect_Tab.SetActive(false);
			spinner_Combine.SetActive(false);
			spinner_Battle.SetActive(false);
			ui_Down_BattleUpgrade.SetActive(false);
			ui_Down_SpinnerUpgrade.SetActive(false);
			ui_Down_Item.SetActive(false);
			ui_Down_SpinnerBuy.SetActive(false);
			ui_InGame_CoinJob.SetActive(true);
			spinner_CoinJob.SetActive(true);
			rotateCheck.SetActive(true);
			spinner_CoinJob.GetComponent<SkeletonAnimation>().state.SetAnimation(0
				, "idle_" + PlayerPrefs.GetInt("Coinjob_CheckNum", 0), true);

			// Tutorial step 3 moves to 4 here without being saved, and the charge bar is emptied.
			if (tutoNum == 3)
			{
				tutoNum = 4;
				objPool.spinner_GetBar.fillAmount = 0;
				resultUI.SetActive(false);
				TutorialOn();
			}
		}
		else
		{
			UI_Clear_Back();
		}
	}

	//mod 5
	public void Menu_Middle_Battle()
	{	
		// Opens stage select (scene 3), or returns to the board when stage select or a battle is
		// already open. Spinners are parked at the origin and a running combine is ended first.
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			spinner.transform.position = new Vector3(0, 0, 0);
		}

		if (objPool.combine_Obj01 != null | objPool.combine_Obj02 != null)
		{
			objPool.MagnetFastEnd();
		}
		//스피너가 합치기 중이 아닐 때
		if (ui_InGame_Battle_Select.activeSelf == false & ui_InGame_Battle.activeSelf == false)
		{
			gameScene = 3;
			UI_Clear_Scene2();
			ui_InGame_Combine.SetActive(false);
			ui_InGame_CoinJob.SetActive(false);
			spinner_CoinJob.SetActive(false);
			ui_InGame_ModeSelect_GameMode.SetActive(false);
			ui_InGame_ModeSelect_Tab.SetActive(false);
			ui_Middle_CoinDouble.SetActive(false);
			ui_Down_BattleUpgrade.SetActive(false);
			ui_Down_SpinnerUpgrade.SetActive(false);
			ui_Down_Item.SetActive(false);
			ui_Down_SpinnerBuy.SetActive(false);
			ui_InGame_Battle_Select.SetActive(true);
			StageClearCheck();

		}
		else
		{
			UI_Clear_Back();
		}

		// This check is outside the if, so tutorial step 6 advances even when the press acted as
		// back.
		if (tutoNum == 6)
		{
			tutoNum = 7;
			TutorialOn();
		}
	}

	//전투 UI
	public void StageClearCheck()
	{
		// Builds the stage list from the children of the object named StageContent, in child
		// order. font_Set must already be set by LanguageSet.
		GameObject ui_Stage = GameObject.Find("StageContent");

		int i = 1;
		foreach (Transform child in ui_Stage.transform)
		{
			if (i == 1)
			{
				child.GetComponent<Button>().enabled = true;
				child.transform.Find("StageImage").GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "idle_1", false);
				child.transform.Find("StageNumber").GetComponent<Text>().font = font_Set;
				child.transform.Find("StageNumber").GetComponent<Text>().text = AdjustDataMng.Instance.UIName(23)+" 1";
				child.transform.Find("StageName").GetComponent<Text>().font = font_Set;
				child.transform.Find("StageName").GetComponent<Text>().text = AdjustDataMng.Instance.EnemyCharacterName(0);
			}
			else if (0 < PlayerPrefs.GetInt("ClearStage" + i))
			{
				// Child 1 is always open. Child i opens once ClearStage i is positive and is
				// labelled stage (i*10)-10, so child 3 shows stage 20, animation idle_20 and enemy
				// name 2.
				child.GetComponent<Button>().enabled = true;
				child.transform.Find("StageImage").GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "idle_" + ((i - 1) * 10), false);
				child.transform.Find("StageNumber").GetComponent<Text>().font = font_Set;
				child.transform.Find("StageNumber").GetComponent<Text>().text = AdjustDataMng.Instance.UIName(23)+" " + ((i * 10) - 10);
				child.transform.Find("StageName").GetComponent<Text>().font = font_Set;
				child.transform.Find("StageName").GetComponent<Text>().text =  AdjustDataMng.Instance.EnemyCharacterName(i-1);
			}
			else
			{
				// A locked child shows ??? and an empty number, and its button is left as the
				// scene or an earlier pass set it.
				child.transform.Find("StageNumber").GetComponent<Text>().font = font_Set;
				child.transform.Find("StageNumber").GetComponent<Text>().text = string.Empty;
				child.transform.Find("StageName").GetComponent<Text>().font = font_Set;
				child.transform.Find("StageName").GetComponent<Text>().text = "???";
			}
			i++;
		}

		objPool.EnemyDamageTextReset();
	}

	//시작버튼이나 다른 스테이지로 들어갈 때 사용하는 코드
	public void Menu_MIddle_Battle_In(int stageValue)
	{
		// Starts a battle. enemyWait stays true until BattleSpinnerSet clears it, which holds
		// AutoBattle back.
		BgmMgr.inst.ShotBGM(1, true);
		enemyWait = true;

		if(play.coinDouble)
		{
			ui_Middle_CoinDouble.SetActive(true);
		}

		if (ui_InGame_Battle.activeSelf == false)
		{
			AutoBattleBtn(0);
			backGroundImage.sprite = bgImage_Battle;
			ui_InGame_Battle_Select.SetActive(false);
			ui_InGame_Battle.SetActive(true);
			ui_Middle_AutoBattle.SetActive(true);
			spinner_Battle.SetActive(true);
			spinner_Combine.SetActive(true);

			// Boss stages are multiples of 10, so a stageValue of 20 starts at stage 21, the one
			// after that boss. Values below 10 start as given.
			if (stageValue >= 10)
			{
				stageNum = stageValue + 1;
			}
			else
			{
				stageNum = stageValue;
			}

			// The face animation and enemy name use stageValue itself; the name index is
			// stageValue / 10, so 20 gives 2.
			battleEnemyFace.AnimationState.SetAnimation(0, "idle_" + stageValue, false);
			battleEnemyFace.gameObject.transform.Find("Text").GetComponent<Text>().font = font_Set;
			battleEnemyFace.gameObject.transform.Find("Text").GetComponent<Text>().text = AdjustDataMng.Instance.EnemyCharacterName(stageValue / 10);
			objPool.enemyNum =0;
			objPool.EnemyData();

			//튜토리얼
			if (tutoNum == 7)
			{
				tutoNum = 8;
				TutorialOn();
			}
		}
		else
		{
			UI_Clear_Back();
		}
	}

	public void BattleCheck()
	{
		// Invoked one second after EnemyEndCheck clears a wave, and acts only in battle (scene 3).
		if (gameScene == 3)
		{
			if (stageNum % 10 == 0)//클리어 여부->다음 스테이지 이동
			{
				// At a multiple of 10 the boss is recorded: stageNum 20 writes ClearStage3, which
				// StageClearCheck uses to open the child labelled 20.
				int stageNumTemp = (stageNum / 10) + 1;
				battleEnemyFace.AnimationState.SetAnimation(0, "idle_" + stageNum, false);
				battleEnemyFace.gameObject.transform.Find("Text").GetComponent<Text>().text = AdjustDataMng.Instance.EnemyCharacterName(stageNum / 10);
				//스테이지 스피너 클리어 여부 체크
				PlayerPrefs.SetInt("ClearStage" + stageNumTemp, 1);
				PlayerPrefs.Save();
				SoundMgr.inst.ShotSound(4);
				clearEffect.gameObject.SetActive(true);
				clearEffect.transform.position = battleEnemyFace.transform.position;
				clearEffect.AnimationState.SetAnimation(0, "idle", false);
			}
			// Spinners parked as DeadSpinner get their tag back so the next wave's searches find
			// them. stageNum then moves on and ObjPool builds the next wave.
			GameObject[] deadSpinners = GameObject.FindGameObjectsWithTag("DeadSpinner");
			foreach (GameObject deadSpinner in deadSpinners)
			{
				deadSpinner.tag = "Spinner";
			}

			stageNum = stageNum + 1;
			objPool.enemyNum = 0;
			objPool.EnemyData();
		}
	}

	//전투시 파티를 짜는 코드

	//mod 6
	public void MainSpinnerSet()
	{
		// Lays out the party on the board sorted by attack, strongest first, five to a row.
		// Spinners past the 35th keep their current spot, and spinnerCount ends at the party size.
		SpinnerBattleZonePos(1);
		spinnerCount = 0;
		for (int i = 0; i < battleSpinners.Count; i++)
		{
			battleSpinners[i].GetComponent<Spinner>().StopCoroutine("SpinnerRotation");
			spinnerCount++;
			battlePlayerPos = battleSpinners[i].transform.position;

			if (spinnerCount <= 5)
			{
				// For k = 1..5 in a row, x = -2.1 + 0.7k gives -1.4 to 1.4. Rows start at y 104
				// and step down by 0.6 to 100.4.
				battlePlayerPos.x = -2.1f + 0.7f * spinnerCount;
				battlePlayerPos.y = 104;
			}

			else if (spinnerCount <= 10)
			{
				battlePlayerPos.x = -2.1f + 0.7f * (spinnerCount - 5);
				battlePlayerPos.y = 103.4f;
			}

			else if (spinnerCount <= 15)
			{
				battlePlayerPos.x = -2.1f + 0.7f * (spinnerCount - 10);
				battlePlayerPos.y = 102.8f;
			}

			else if (spinnerCount <= 20)
			{
				battlePlayerPos.x = -2.1f + 0.7f * (spinnerCount - 15);
				battlePlayerPos.y = 102.2f;
			}

			else if (spinnerCount <= 25)
			{
				battlePlayerPos.x = -2.1f + 0.7f * (spinnerCount - 20);
				battlePlayerPos.y = 101.6f;
			}
			else if (spinnerCount <= 30)
			{
				battlePlayerPos.x = -2.1f + 0.7f * (spinnerCount - 25);
				battlePlayerPos.y = 101f;
			}
			else if (spinnerCount <= 35)
			{
				battlePlayerPos.x = -2.1f + 0.7f * (spinnerCount - 30);
				battlePlayerPos.y = 100.4f;
			}
			battleSpinners[i].transform.position = battlePlayerPos;
			battleSpinners[i].transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0);
		}
	}

	public void BattleSpinnerSet()
	{
		// Places the party in the battle zone sorted by type, lowest first, and arms each spinner
		// for battle.
		SpinnerBattleZonePos(0);
		spinnerCount = 0;
		for (int i = 0; i < battleSpinners.Count; i++)
		{
			battleSpinners[i].GetComponent<Spinner>().StopCoroutine("SpinnerRotation");
			spinnerCount++;
			battlePlayerPos = battleSpinners[i].transform.position;

			if (spinnerCount <= 5)
			{
				// Rows widen by two: spinners 1-5 at x -1.0 to 1.0 (y 98.6), 6-12 at -1.5 to 1.5
				// (98.2), 13-21 at -2.0 to 2.0 (97.8), 22-32 at -2.5 to 2.5 (97.4).
				battlePlayerPos.x = -1.5f + 0.5f * spinnerCount;
				battlePlayerPos.y = 98.6f;
			}

			else if (spinnerCount <= 12)
			{
				battlePlayerPos.x = -4.5f + 0.5f * spinnerCount;
				battlePlayerPos.y = 98.2f;
			}

			else if (spinnerCount <= 21)
			{
				battlePlayerPos.x = -8.5f + 0.5f * spinnerCount;
				battlePlayerPos.y = 97.8f;
			}

			else if (spinnerCount <= 32)
			{
				battlePlayerPos.x = -13.5f + 0.5f * spinnerCount;
				battlePlayerPos.y = 97.4f;
			}

			//강화 스피너 3마리--------------------------------------------------------
			else if (spinnerCount <= 33)
			{
				// Spinners 33 to 35, the three highest types once the party is that large, take
				// fixed spots left, right and centre. Past 35 the current position is kept.
				battlePlayerPos.x = -2.5f;
				battlePlayerPos.y = 98.3f;
			}

			else if (spinnerCount <= 34)
			{
				battlePlayerPos.x = 2.5f;
				battlePlayerPos.y = 98.3f;
			}

			else if (spinnerCount <= 35)
			{
				battlePlayerPos.x = 0;
				battlePlayerPos.y = 99f;
			}
			//---------------------------------------------------------------------
			battleSpinners[i].GetComponent<BoxCollider2D>().enabled = true;
			battleSpinners[i].GetComponent<Spinner>().battle = true;
			battleSpinners[i].GetComponent<Spinner>().ready = true;
			battleSpinners[i].GetComponent<Spinner>().battleMove = false;
			battleSpinners[i].GetComponent<Spinner>().combine = false;
			battleSpinners[i].GetComponent<Spinner>().spinnerAtkCount = battleSpinners[i].GetComponent<Spinner>().spinnerAtkCountTemp;
			// spinnerPos keeps the spot the spinner was placed on, alongside the live transform.
			battleSpinners[i].GetComponent<Spinner>().spinnerPos = battlePlayerPos;
			battleSpinners[i].transform.position = battlePlayerPos;
			battleSpinners[i].transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0);

		}
		// spinnerCount stays at the party size, which BattleEndCheck tests against zero. Clearing
		// stageClear and enemyWait last lets AutoBattle dispatch only once the layout is complete.
		spinner_PlayerStageNum = spinner_NowNum;
		BattleUnitNum();
		stageClear = false;
		enemyWait = false;
	}

	//기본 스피너에서 강화 스피너를 빼고 정리
	public void SpinnerBattleZonePos(int modeValue)
	{
		// Rebuilds battleSpinners from active Spinner-tagged objects, so anything tagged
		// DeadSpinner is left out. The sort order depends on modeValue, and any other value keeps
		// the find order.
		battleSpinners = new List<GameObject>();
		GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
		foreach (GameObject spinner in spinners)
		{
			battleSpinners.Add(spinner);
		}
		//0=스피너 등급//1=AtkSort//2=PosSort//3=스피너 종류
		if (modeValue == 0)
		{
			// List.Sort is not stable, so spinners that compare equal can come out in any order.
			battleSpinners.Sort(SpnSort);
		}
		else if (modeValue == 1)
		{
			battleSpinners.Sort(AtkSort);
		}
		else if (modeValue == 2)
		{
			battleSpinners.Sort(PosSort);
		}
		else if (modeValue == 3)
		{
			battleSpinners.Sort(TypeSort);
		}
	}

	/// <summary>
	/// Ascending by spinnerType.
	/// </summary>
	public int SpnSort(GameObject A, GameObject B)
	{
		if (A.GetComponent<Spinner>().spinnerType > B.GetComponent<Spinner>().spinnerType)
		{
			return 1;
		}
		if (A.GetComponent<Spinner>().spinnerType < B.GetComponent<Spinner>().spinnerType)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Descending by attack, so index 0 is the strongest.
	/// </summary>
	public int AtkSort(GameObject A, GameObject B)
	{
		if (A.GetComponent<Spinner>().spinnerAtk > B.GetComponent<Spinner>().spinnerAtk)
		{
			return -1;
		}
		if (A.GetComponent<Spinner>().spinnerAtk < B.GetComponent<Spinner>().spinnerAtk)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Ascending by saved slot, so spinners with slot 99 (never saved) sort last.
	/// </summary>
	public int PosSort(GameObject A, GameObject B)
	{
		if (A.GetComponent<Spinner>().posSlot > B.GetComponent<Spinner>().posSlot)
		{
			return 1;
		}
		if (A.GetComponent<Spinner>().posSlot < B.GetComponent<Spinner>().posSlot)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Descending by spinnerType, so index 0 is the highest type.
	/// </summary>
	public int TypeSort(GameObject A, GameObject B)
	{
		if (A.GetComponent<Spinner>().spinnerType > B.GetComponent<Spinner>().spinnerType)
		{
			return -1;
		}
		if (A.GetComponent<Spinner>().spinnerType < B.GetComponent<Spinner>().spinnerType)
		{
			return 1;
		}
		return 0;
	}

	public void BattleUnitNum()
	{
		// Writes the stage, the enemy count from ObjPool and spinner_PlayerStageNum to the battle
		// header.
		stage_StageNum.text = stageNum.ToString();
		stage_EnemyNum.text = objPool.enemySpinner_StageNum.ToString();
		stage_PlayerNum.text = spinner_PlayerStageNum.ToString();
	}

	public void EnemyEndCheck()
	{
		// Ends a wave when no active Enemy-tagged objects remain or ObjPool's stage enemy count is
		// zero. Otherwise it does nothing.
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");

		//mod 7
		if (enemies.Length == 0 | objPool.enemySpinner_StageNum == 0)
		{
			// When the count reached zero while enemies are still active, they are reset and their
			// colliders turned off.
			for (int i = 0; i < enemies.Length; i++)
			{
				if (enemies[i].activeSelf)
				{
					enemies[i].GetComponent<Battle>().EnemyReset();
					enemies[i].GetComponent<CircleCollider2D>().enabled = false;
				}
			}
			// Any HP gauges still showing are reset to full, moved to the origin and hidden.
			GameObject[] enemyHpGages = GameObject.FindGameObjectsWithTag("EnemyHp");
			for (int i = 0; i < enemyHpGages.Length; i++)
			{
				if (enemyHpGages[i].activeSelf)
				{
					enemyHpGages[i].transform.position = new Vector3(0, 0, 0);
					enemyHpGages[i].GetComponent<EnemyHpGage>().hpBarImage.fillAmount = 1F;
					enemyHpGages[i].SetActive(false);
				}
			}

			// Every spinner is tagged DeadSpinner and parked at y -100 with its targets, so tag
			// searches skip it until BattleCheck restores the tag. Spinners caught mid-attack get
			// a mix effect.
			GameObject[] spinners = GameObject.FindGameObjectsWithTag("Spinner");
			foreach (GameObject spinner in spinners)
			{
				if (spinner.GetComponent<Spinner>().battleMove)
				{
					objPool.MixEfcPop(spinner.transform.position, 0);
				}
				spinner.GetComponent<BoxCollider2D>().enabled = false;
				spinner.GetComponent<Spinner>().StopCoroutine("SpinnerRotation");
				spinner.tag = "DeadSpinner";
				spinner.GetComponent<Spinner>().battleMove = false;
				spinner.transform.position = new Vector3(0, -100, 0);
				spinner.GetComponent<Spinner>().targetPos = new Vector3(0, -100, 0);
				spinner.GetComponent<Spinner>().targetPosTemp = new Vector3(0, -100, 0);
			}
			stageClear = true;

			//적이 모두 쓰러졌을 때 지연현상--------------------------------------
			enemyWait = true;
			// enemyWait and the wait character hold auto battle between waves. The coroutine is
			// stopped with inGameOn 1, which keeps the saved toggle.
			controlWaitSpain.gameObject.SetActive(true);
			controlWaitSpain.AnimationState.SetAnimation(0, "idle", false);
			if (autoBattle)
			{
				AutoBattleBtn(1);
				objPool.autoBattle_GetBar.fillAmount = 0;
				objPool.autoBattle_Time = 0;
			}
			// BattleCheck runs one second later through Invoke by name.
			Invoke("BattleCheck", 1f);
		}
	}

	//mod 8
	public void BattleEndCheck()
	{
		// Shows the battle result once spinnerCount is zero or less without a cleared wave.
		// play.Main runs first, before the popup is shown.
		if (spinnerCount <= 0 && stageClear == false)
		{
			play.Main();
			SoundMgr.inst.ShotSound(0);
			resultUI.SetActive(true);
			resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(true);
			resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);

			// After the tutorial a double-reward ad may be offered; during step 8 the prompt is
			// cleared instead.
			if (tutoNum == 12)
			{
				AdsDoubleCoinGO();
			}

			if (tutoNum == 8)
			{
				tutoSpainBase.gameObject.SetActive(false);
				tutoText.text = string.Empty;
			}
		}
	}

	//보상 두 배 광고 버튼을 띄우는 부분
	public void AdsDoubleCoinGO()
	{
		// Range(1, 10) gives 1 to 9, so the offer shows for 1 to 4, 4 results in 9, and never
		// while coins are already doubled.
		int adsAppear = UnityEngine.Random.Range(1, 10);

		if (play.coinDouble == false & adsAppear < 5)
		{
			adsDouble.SetActive(true);
		}
	}

	public void AdsDoubleCoinOn()
	{
		// Hides the offer and the result before asking VngleAds to show video 2. AdsDoubleCoinEnd
		// is the reward screen for it.
		adsDouble.SetActive(false);
		resultUI.SetActive(false);
		VngleAds.Instance.ShowVideoVangle(2);
	}

	//보상이 2배 됐다는 전광판
	public void AdsDoubleCoinEnd()
	{
		// Grants the run's coins a second time through Play's GetCoin and shows the bonus popup.
		successEffect.gameObject.SetActive(true);
		successEffect.AnimationState.SetAnimation(0, "idle", false);

		upGrade.popUp_BonusImage.sprite = upGrade.relicsImage[0];

		upGrade.popUp_BonusIndex.text = AdjustDataMng.Instance.UIName(43); 

		if (gameScene == 2)
		{
			// The coin job pays play.totalScoreNum truncated to int and the battle pays
			// battleCoinNum. In any other scene the popup shows with no amount.
			play.StartCoroutine("GetCoin", (int)play.totalScoreNum);
			upGrade.popUp_BonusName.text = AdjustDataMng.Instance.UIName(19) +" "
				+ ((int)play.totalScoreNum).ToString("N0");
		}
		else if(gameScene == 3)
		{
			play.StartCoroutine("GetCoin", battleCoinNum);
			upGrade.popUp_BonusName.text = AdjustDataMng.Instance.UIName(19) +" "
				+ battleCoinNum.ToString();
		}
		SoundMgr.inst.ShotSound(4);
		resultUI.SetActive(true);

		resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(true);
		resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
		resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
	}

	//게임 기본 UI

	//mod 9
	//강화-----------------------------------
	public void Menu_Down_SpinnerUpgrade()
	{
		// Toggles the spinner upgrade panel and refreshes one row per entry of
		// objPool.bookSpinner. Tutorial step 9 moves to 10 here.
		if (ui_SpinnerUpgrade_List.activeSelf == false)
		{
			if (tutoNum == 9)
			{
				tutoNum = 10;
				TutorialOn();
			}
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Down_SpinnerUpgrade.GetComponent<Image>().sprite = ui_Down_SpinnerUpgrade_On;
			// Raises the open tab 10 units. The next UI_Clear call puts it back to the resting
			// height from Start.
			ui_Down_SpinnerUpgrade.transform.position
			= new Vector3(ui_Down_SpinnerUpgrade.transform.position.x,
				ui_Down_SpinnerUpgrade.transform.position.y + 10,
				ui_Down_SpinnerUpgrade.transform.position.z);
			backBox.SetActive(true);
			ui_SpinnerUpgrade_List.SetActive(true);
			objPool.SpinnerCheckUI();

			for (int i = 0; i < objPool.bookSpinner.Length; i++)
			{
				upGrade.Shop_SpinnerUp_Update(i);
			}
		}
		else
		{
			ui_SpinnerUpgrade_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	//mod 10
	//강화-----------------------------------
	public void Menu_Down_BattleUpgrade()
	{
		// Same toggle pattern for the battle upgrade panel. UpGrade refreshes its list on open.
		if (ui_BattleUpgrade_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Down_BattleUpgrade.GetComponent<Image>().sprite = ui_Down_BattleUpgrade_On;
			ui_Down_BattleUpgrade.transform.position
			= new Vector3(ui_Down_BattleUpgrade.transform.position.x,
				ui_Down_BattleUpgrade.transform.position.y + 10,
				ui_Down_BattleUpgrade.transform.position.z);
			backBox.SetActive(true);
			ui_BattleUpgrade_List.SetActive(true);
			upGrade.Shop_BattleUp_Update();
		}
		else
		{
			ui_BattleUpgrade_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	//mod 11
	//강화-----------------------------------
	public void Menu_Down_ItemBuy()
	{
		// Same toggle pattern for the item panel, refreshed through Shop_Assistant_Update.
		if (ui_Item_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Down_Item.GetComponent<Image>().sprite = ui_Down_Item_On;
			ui_Down_Item.transform.position
			= new Vector3(ui_Down_Item.transform.position.x,
				ui_Down_Item.transform.position.y + 10,
				ui_Down_Item.transform.position.z);
			backBox.SetActive(true);
			ui_Item_List.SetActive(true);
			upGrade.Shop_Assistant_Update();
		}
		else
		{
			ui_Item_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	//mod 12
	//강화-----------------------------------
	public void Menu_Down_SpinnerBuy()
	{
		// Same toggle pattern for the panel refreshed by Shop_RelicsUp_Update.
		if (ui_Spinner_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Down_SpinnerBuy.GetComponent<Image>().sprite = ui_Down_SpinnerBuy_On;
			ui_Down_SpinnerBuy.transform.position
			= new Vector3(ui_Down_SpinnerBuy.transform.position.x,
				ui_Down_SpinnerBuy.transform.position.y + 10,
				ui_Down_SpinnerBuy.transform.position.z);
			backBox.SetActive(true);
			ui_Spinner_List.SetActive(true);
			upGrade.Shop_RelicsUp_Update();
		}
		else
		{
			ui_Spinner_List.SetActive(false);
			UI_Clear_Back();
		}
	}
	//mod 13
	public void Menu_Up_CashShop()//상점 텝------------------------------
	{
		// Top tabs show the selection by moving ui_Up_SelectImage onto the tab instead of raising
		// it.
		if (ui_Cash_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Up_SelectImage.SetActive(true);
			ui_Up_SelectImage.transform.position = ui_Up_Shop.transform.position;
			backBox.SetActive(true);
			ui_Cash_List.SetActive(true);
		}
		else
		{
			ui_Cash_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	public void Menu_Up_Book()//도감 텝------------------------------
	{
		// Refreshes whichever book list is visible. Unlike the other panels, it does not show
		// backBox.
		if (ui_Book_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Up_SelectImage.SetActive(true);
			ui_Up_SelectImage.transform.position = ui_Up_Book.transform.position;
			ui_Book_List.SetActive(true);
			if (ui_Book_SpinnerList.activeSelf == true)
			{
				objPool.BookCheckUI();
			}
			else
			{
				objPool.EnemyCheckUI();
			}
		}
		else
		{
			ui_Book_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	public void Book_SpinnerBtn()//도감-스피너 버튼----------------------------
	{
		// Switches book tabs: the active tab at full alpha and the other at half. Pressing the tab
		// already shown does nothing.
		if (ui_Book_SpinnerList.activeSelf == false)
		{
			SoundMgr.inst.ShotSound(0);
			ui_Book_SpinnerList.SetActive(true);
			ui_Book_EnemyList.SetActive(false);
			ui_Book_SpinnerList_Btn.GetComponent<Image>().color = new Color(1, 1, 1, 1);
			ui_Book_EnemyList_Btn.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
			objPool.BookCheckUI();
		}
	}

	public void Book_EnemyBtn()//도감-몬스터 버튼----------------------------
	{
		// Mirror of Book_SpinnerBtn for the enemy list.
		if (ui_Book_EnemyList.activeSelf == false)
		{
			SoundMgr.inst.ShotSound(0);
			ui_Book_EnemyList.SetActive(true);
			ui_Book_SpinnerList.SetActive(false);
			ui_Book_SpinnerList_Btn.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
			ui_Book_EnemyList_Btn.GetComponent<Image>().color = new Color(1, 1, 1, 1);
			objPool.EnemyCheckUI();
		}
	}

	//도감을 누를 때 스피너정보를 보여주는 부분
	public void Book_CoinJobCheck(int checkValue)
	{
		// Only entries up to Coinjob_CheckMaxNum open; others are ignored. Opening one also makes
		// it the coin job spinner by saving Coinjob_CheckNum, and loads its acceleration and top
		// speed. The shown number is index + 1.
		if (checkValue <= PlayerPrefs.GetInt("Coinjob_CheckMaxNum"))
		{
			SoundMgr.inst.ShotSound(0);
			resultUI.SetActive(true);
			equipCheck.SetActive(true);
			enemySpinnerImage.gameObject.SetActive(false);
			newSpinnerImage.gameObject.SetActive(true);
			newSpinnerImage.AnimationState.SetAnimation(0, "idle_" + checkValue, false);
			newSpinnerName.text = AdjustDataMng.Instance.SpinnerName(checkValue);
			newSpinnerIndex.text = AdjustDataMng.Instance.UIName(108) +" " + (checkValue+1);
			spinnerAcceleration = AdjustDataMng.Instance.SpinnerAcceleration(checkValue);
			spinnerMaximumSpeed = AdjustDataMng.Instance.SpinnerSpeed(checkValue);
			PlayerPrefs.SetInt("Coinjob_CheckNum", checkValue);
			PlayerPrefs.Save();
			resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(true);
			resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);

			// OK_Book and OK_New are found by name, and GameObject.Find only returns active
			// objects, so both must be active when this runs.
			GameObject.Find("OK_Book").gameObject.SetActive(true);
			GameObject.Find("OK_New").gameObject.SetActive(false);
		}
		else
		{

		}
	}

	//도감을 누를 때 몬스터의 정보를 보여주는 부분
	public void Book_EnemyView(int viewValue)
	{

		// Shows an enemy entry up to Enemy_CheckMaxNum with its name and number. The equip check
		// stays hidden because enemies cannot be chosen.
		if (viewValue <= PlayerPrefs.GetInt("Enemy_CheckMaxNum"))
		{
			SoundMgr.inst.ShotSound(0);
			resultUI.SetActive(true);
			equipCheck.SetActive(false);
			newSpinnerImage.gameObject.SetActive(false);
			enemySpinnerImage.gameObject.SetActive(true);
			enemySpinnerImage.AnimationState.SetAnimation(0, "idle_"+viewValue, false);
			newSpinnerName.text = AdjustDataMng.Instance.EnemySpinnerName(viewValue);
			newSpinnerIndex.text = AdjustDataMng.Instance.UIName(109) +" "+ (viewValue+1);
			resultUI.transform.Find("PopUp_NewSpinner").gameObject.SetActive(true);
			resultUI.transform.Find("PopUp_CoinJob").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Battle").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Relic").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Bonus").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_Mode").gameObject.SetActive(false);
			resultUI.transform.Find("PopUp_ModeStart").gameObject.SetActive(false);
		}
		else
		{

		}

	}

	//팝업창을 끄는 코드
	public void ClosePopUp()
	{
		// Closes whichever result popup is open by hiding the shared parent.
		SoundMgr.inst.ShotSound(0);
		resultUI.SetActive(false);
	}

	//업적 확인
	public void Menu_Up_Achievement()
	{
		// Reloads the achievement counters before showing the list.
		if (ui_Achievements_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Up_SelectImage.SetActive(true);
			ui_Up_SelectImage.transform.position = ui_Up_Achievement.transform.position;
			AchievementLoad();
			backBox.SetActive(true);
			ui_Achievements_List.SetActive(true);
		}
		else
		{
			ui_Achievements_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	public void AchievementLoad()
	{
		// Copies every achievement counter from prefs into ObjPool (default 0) and redraws through
		// UpGrade. The list therefore shows the saved values.
		objPool.Achievements_TotalCombine = PlayerPrefs.GetInt("Achievements_TotalCombine",0);
		objPool.Achievements_Combine_Easy = PlayerPrefs.GetInt("Achievements_Combine_Easy",0);
		objPool.Achievements_Combine_Normal = PlayerPrefs.GetInt("Achievements_Combine_Normal",0);
		objPool.Achievements_Combine_Hard = PlayerPrefs.GetInt("Achievements_Combine_Hard",0);
		objPool.Achievements_TotalDestroy= PlayerPrefs.GetInt("Achievements_TotalDestroy",0);
		objPool.Achievements_Destroy_Easy= PlayerPrefs.GetInt("Achievements_Destroy_Easy",0);
		objPool.Achievements_Destroy_Normal= PlayerPrefs.GetInt("Achievements_Destroy_Normal",0);
		objPool.Achievements_Destroy_Hard= PlayerPrefs.GetInt("Achievements_Destroy_Hard",0);
		objPool.Achievements_AutoBattle_Easy= PlayerPrefs.GetInt("Achievements_AutoBattle_Easy",0);
		objPool.Achievements_AutoBattle_Normal= PlayerPrefs.GetInt("Achievements_AutoBattle_Normal",0);
		objPool.Achievements_AutoBattle_Hard= PlayerPrefs.GetInt("Achievements_AutoBattle_Hard",0);
		objPool.Achievements_CoinjobPlay_Easy= PlayerPrefs.GetInt("Achievements_CoinjobPlay_Easy",0);
		objPool.Achievements_CoinjobPlay_Normal= PlayerPrefs.GetInt("Achievements_CoinjobPlay_Normal",0);
		objPool.Achievements_CoinjobPlay_Hard= PlayerPrefs.GetInt("Achievements_CoinjobPlay_Hard",0);
		objPool.Achievements_TotalTime= PlayerPrefs.GetInt("Achievements_TotalTime",0);
		objPool.Achievements_PlayTime_Easy= PlayerPrefs.GetInt("Achievements_PlayTime_Easy",0);
		objPool.Achievements_PlayTime_Normal= PlayerPrefs.GetInt("Achievements_PlayTime_Normal",0);
		objPool.Achievements_PlayTime_Hard= PlayerPrefs.GetInt("Achievements_PlayTime_Hard",0);
		objPool.Achievements_TotalLevel= PlayerPrefs.GetInt("Achievements_TotalLevel",0);
		upGrade.Achievements_Update();
		upGrade.Achievements_Update_PlayTime();
	}

	public void NewNoticeOn()
	{
		// Toggles the new notice; UI_Clear_Scene2 also hides it when a mode starts.
		if (newNotice.activeSelf==false)
		{
			newNotice.SetActive(true);
		}
		else
		{
			newNotice.SetActive(false);
		}
	}

	//구글 연결
	public void Menu_Up_Google()
	{
		// Same toggle pattern for the online services panel.
		if (ui_Google_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Up_SelectImage.SetActive(true);
			ui_Up_SelectImage.transform.position = ui_Up_Google.transform.position;
			ui_Google_List.SetActive(true); 
		}
		else
		{
			ui_Google_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	//옵션 설정
	public void Menu_Up_Option()
	{
		// Same toggle pattern for the options panel.
		if (ui_Option_List.activeSelf == false)
		{
			gameScene = 1;
			UI_Clear_Scene1();
			Back();
			ui_Up_SelectImage.SetActive(true);
			ui_Up_SelectImage.transform.position = ui_Up_Option.transform.position;
			ui_Option_List.SetActive(true);
		}
		else
		{
			ui_Option_List.SetActive(false);
			UI_Clear_Back();
		}
	}

	//인게임에서 일시정지를 부르는 코드
	public void Pause()
	{
		// 시간을 정지한다
		Time.timeScale = 0;
		// timeScale 0 also freezes every WaitForSeconds in this class, such as the mode countdowns
		// and auto battle.
		SoundMgr.inst.ShotSound(0);
		ui_Pause.SetActive(true);
	}

	public void Pause_CoinJob()
	{
		// Pauses only during a coin job run, when Play's start button is hidden. Before a run
		// starts it returns to the board.
		if (play.startBtn.activeSelf == false)
		{
			Time.timeScale = 0;
			SoundMgr.inst.ShotSound(0);
			ui_Pause.SetActive(true);
		}
		else
		{
			UI_Clear_Back();
		}
	}

	//다시 시작
	public void Resume()
	{		
		// Restores normal time, so the frozen coroutines carry on from where they stopped.
		SoundMgr.inst.ShotSound(0);
		ui_Pause.SetActive(false);
		Time.timeScale = 1;
	}

	public void ReviewPopUp()
	{
		// Toggles the review popup, filling its own Text with id 183 each time it opens.
		SoundMgr.inst.ShotSound(0);
		if (ui_ReviewPopUp.activeSelf == false)
		{
			ui_ReviewPopUp.SetActive(true);
			ui_ReviewPopUp.GetComponent<Text>().text = AdjustDataMng.Instance.UIName(183);
		}
		else
		{
			ui_ReviewPopUp.SetActive(false);
		}
	}

	public void ReviewGo()
	{
		// Opens the store page and records ReviewOK = 1 without an explicit Save.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.spinner");
		PlayerPrefs.SetInt("ReviewOK", 1);
		ui_ReviewPopUp.SetActive(false);
	}

	//알림 메세지--------------------------------
	void NoticePopUpColor()
	{
		// Stops a running fade and restores full alpha on the popup image and text before the next
		// notice. The popup is left inactive so NoticePopUp can turn it on again.
		baseFade = ui_NoticePopUp.GetComponent<Image>().color;
		textFade = ui_NoticePopUp.GetComponentInChildren<Text>().color;
		baseFade.a = 1;
		textFade.a = 1;
		ui_NoticePopUp.SetActive(false);
		ui_NoticePopUp.GetComponent<Image>().color = baseFade;
		ui_NoticePopUp.GetComponentInChildren<Text>().color = textFade;
		StopCoroutine("NoticePopupOut");
	}

	public void NoticePopUp(int statusValue)
	{
		// Status 0 shows success with an effect and sound 5, 1 to 3 use the fail sprite, and 4 to
		// 9 the notice sprite. Any other value keeps the previous sprite and text. The fade starts
		// by name so NoticePopUpColor can stop it.
		NoticePopUpColor();
		ui_NoticePopUp.SetActive(true);
		ui_NoticePopUp.GetComponentInChildren<Text>().font = font_Set;
		if (statusValue == 0)
		{
			SoundMgr.inst.ShotSound(5);
			successEffect.gameObject.SetActive(true);
			successEffect.AnimationState.SetAnimation(0, "idle", false);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Success;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(165);
		}
		else if (statusValue == 1)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Fail;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(166);
		}
		else if (statusValue == 2)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Fail;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(167);
		}
		else if (statusValue == 3)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Fail;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(168);
		}
		else if (statusValue == 4)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Notice;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(169);
		}
		else if (statusValue == 5)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Notice;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(170);
		}
		else if (statusValue == 6)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Notice;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(171);
		}
		else if (statusValue == 7)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Notice;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(172);
		}
		else if (statusValue == 8)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Notice;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(173);
		}
		else if (statusValue == 9)
		{
			SoundMgr.inst.ShotSound(1);
			ui_NoticePopUp.GetComponent<Image>().sprite = noticePopUpImage_Notice;
			ui_NoticePopUp.GetComponentInChildren<Text>().text = AdjustDataMng.Instance.UIName(174);
		}
		StartCoroutine("NoticePopupOut");
	}

	IEnumerator NoticePopupOut()
	{
		// Waits 0.2 s, then lowers alpha.
		yield return new WaitForSeconds(0.2f);
		baseFade = ui_NoticePopUp.GetComponent<Image>().color;
		textFade = ui_NoticePopUp.GetComponentInChildren<Text>().color;

		// Alpha drops from 1 by 0.02 each frame, about 50 frames. The popup is then hidden with
		// alpha back at 1, ready for the next notice.
		for (float i = 1f; i >= 0; i -= 0.02f)
		{
			baseFade.a = i;
			textFade.a = i;
			ui_NoticePopUp.GetComponent<Image>().color = baseFade;
			ui_NoticePopUp.GetComponentInChildren<Text>().color = textFade;
			yield return 0;
		}
		baseFade.a = 1;
		textFade.a = 1;
		ui_NoticePopUp.SetActive(false);
		ui_NoticePopUp.GetComponent<Image>().color = baseFade;
		ui_NoticePopUp.GetComponentInChildren<Text>().color = textFade;
	}

	//인게임 컨트롤 버튼
	//옵션 조절
	public void OptionBox(int optionValue)
	{
		// The sprite on each sound button is the state. BGM or SE turns off unless its button
		// shows the off sprite, and the choice is saved as BgmState or SeState and flushed.
		SoundMgr.inst.ShotSound(0);
		switch (optionValue)
		{
		case 0:
			if (sound_Bgm.sprite == sound_BgmOff)
			{
				bgmMgr.SetActive(true);
				PlayerPrefs.SetInt("BgmState", 1);
				sound_Bgm.sprite = sound_BgmOn;
			}
			else
			{
				bgmMgr.SetActive(false);
				PlayerPrefs.SetInt("BgmState", 0);
				sound_Bgm.sprite = sound_BgmOff;
			}
			PlayerPrefs.Save();
			break;
		case 1:
			if (sound_Se.sprite == sound_SeOff)
			{
				seMgr.SetActive(true);
				seMgr_Spinner.SetActive(true);
				PlayerPrefs.SetInt("SeState", 1);
				sound_Se.sprite = sound_SeOn;
			}
			else
			{
				seMgr.SetActive(false);
				seMgr_Spinner.SetActive(false);
				PlayerPrefs.SetInt("SeState", 0);
				sound_Se.sprite = sound_SeOff;
			}
			PlayerPrefs.Save();

			break;
		// Cases 2 and 3 open store pages. Case 4 asks Ads to check code 7, opens the quit popup
		// and sets scene 0 so the back key closes it. Case 5 opens the language popup.
		case 2:
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.spinner");
			break;
		case 3:
			Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
			break;
		case 4:
			ads.FrontAdsCheck(7);
			ui_Option_List.SetActive(false);
			ui_EndPopUp.SetActive(true);
			gameScene = 0;
			break;

		case 5:
			ui_Option_List.SetActive(false);
			ui_LanguagePopUp.SetActive(true);
			break;
		}

	}

	//전면광고 스위치
	public void FrontAds(int adsValue)
	{
		// 0 closes the promotion panel; 1 to 3 open store pages; other values do nothing.
		if (adsValue == 0)
		{
			frontAds.SetActive(false);
		}
		else if (adsValue == 1)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game1");
		}
		else if (adsValue == 2)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game2");
		}
		else if (adsValue == 3)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game3");
		}
	}

	//언어 설정
	public void LanguageSelect(int languageValue)
	{
		// Values 1 to 12 set LanguageMng.strLangCode, save LanguageNum and run LanguageSet again.
		// Any other value only plays the click.
		SoundMgr.inst.ShotSound(0);
		switch (languageValue)
		{
		case 1:
			LanguageMng.strLangCode = "English";
			PlayerPrefs.SetInt("LanguageNum", 1);
			LanguageSet();
			break;
		case 2:
			LanguageMng.strLangCode = "German";
			PlayerPrefs.SetInt("LanguageNum", 2);
			LanguageSet();
			break;
		case 3:
			LanguageMng.strLangCode = "French";
			PlayerPrefs.SetInt("LanguageNum", 3);
			LanguageSet();
			break;
		case 4:
			LanguageMng.strLangCode = "Russian";
			PlayerPrefs.SetInt("LanguageNum", 4);
			LanguageSet();
			break;
		case 5:
			LanguageMng.strLangCode = "ChineseTraditional";
			PlayerPrefs.SetInt("LanguageNum", 5);
			LanguageSet();
			break;
		case 6:
			LanguageMng.strLangCode = "Spanish";
			PlayerPrefs.SetInt("LanguageNum", 6);
			LanguageSet();
			break;
		case 7:
			LanguageMng.strLangCode = "Japanese";
			PlayerPrefs.SetInt("LanguageNum", 7);
			LanguageSet();
			break;
		case 8:
			LanguageMng.strLangCode = "Thai";
			PlayerPrefs.SetInt("LanguageNum", 8);
			LanguageSet();
			break;
		case 9:
			LanguageMng.strLangCode = "Vietnamese";
			PlayerPrefs.SetInt("LanguageNum", 9);
			LanguageSet();
			break;
		case 10:
			LanguageMng.strLangCode = "Portuguese";
			PlayerPrefs.SetInt("LanguageNum", 10);
			LanguageSet();
			break;
		case 11:
			LanguageMng.strLangCode = "Italian";
			PlayerPrefs.SetInt("LanguageNum", 11);
			LanguageSet();
			break;
		case 12:
			LanguageMng.strLangCode = "Korean";
			PlayerPrefs.SetInt("LanguageNum", 12);
			LanguageSet();
			break;
		}
	}

	//게임 더보기
	public void GameGO()
	{
		// Opens a fixed store page.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game4");
	}

	//게임 종료
	public void QuiteYes_Btn()
	{
		// Quits the application after hiding the popup.
		SoundMgr.inst.ShotSound(0);
		ui_EndPopUp.SetActive(false);
		Application.Quit();
	}

	public void QuiteNo_Btn()
	{
		// Closes the quit popup without changing the scene.
		SoundMgr.inst.ShotSound(0);
		ui_EndPopUp.SetActive(false);
	}

	//백버튼
	void Update()
	{
		// Android back key handler, polled each frame and dispatched on gameScene. Scenes without
		// a case ignore the key.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
		{
			switch (gameScene)
			{
			case 0:
				// The main screen closes the front ad, then the intro, then the quit popup, in
				// that order. It opens the quit popup only once the tutorial is over.
				if(frontAds.activeSelf == true)
				{
					frontAds.SetActive(false);
				}
				else if (play.introPage.gameObject.activeSelf == true)
				{
					play.IntroOut();
				}
				else if (ui_EndPopUp.activeSelf == true)
				{
					ui_EndPopUp.SetActive(false);
				}
				else if(tutoNum >= 12)
				{
					ui_EndPopUp.SetActive(true);
				}
				break;
			case 1:
				// Until the tutorial ends the key does nothing outside the main screen. After that
				// it closes the quit popup, then the result popup, and otherwise returns to the
				// board.
				if(tutoNum < 12)
				{
					break;
				}
				else if (ui_EndPopUp.activeSelf == true)
				{
					ui_EndPopUp.SetActive(false);
				}
				else if (resultUI.activeSelf == true)
				{
					resultUI.SetActive(false);
				}
				else
				{
					UI_Clear_Back();
				}
				break;
			case 2:
				if (tutoNum < 12)
				{
					break;
				}
				// Coin job toggles pause; Pause_CoinJob returns to the board instead before a run
				// starts.
				if (ui_Pause.activeSelf == false)
				{
					Pause_CoinJob();
				}
				else if (ui_Pause.activeSelf == true)
				{
					Resume();
				}
				else
				{
					UI_Clear_Back();
				}
				break;
			case 3:
				if (tutoNum < 12)
				{
					break;
				}
				// Battle: from stage select the key goes back, and during a battle it toggles
				// pause.
				if (ui_InGame_Battle_Select.activeSelf == true)
				{
					UI_Clear_Back();
				}
				else if (ui_Pause.activeSelf == false)
				{
					Pause();
				}
				else if (ui_Pause.activeSelf == true)
				{
					Resume();
				}
				else
				{
					UI_Clear_Back();
				}
				break;
			case 5:
				if (tutoNum < 12)
				{
					break;
				}
			 	// Plus mode: a start popup backs out through Play.Main and UI_Clear_Back, a result
			 	// popup goes to Mode_End, and otherwise the key toggles pause. Play is found by
			 	// name here rather than through the play field.
			 	if (resultUI.activeSelf == true && resultUI.transform.Find("PopUp_ModeStart").gameObject.activeSelf == true)
				{
					GameObject.Find("Play").GetComponent<Play>().Main();

					UI_Clear_Back();
				}
				else if (resultUI.activeSelf == true && resultUI.transform.Find("PopUp_Mode").gameObject.activeSelf == true)
				{
					Mode_End();
				}
				else if (ui_Pause.activeSelf == false)
				{
					Pause();
				}
				else if (ui_Pause.activeSelf == true)
				{
					Resume();
				}
				else
				{
					UI_Clear_Back();
				}
				break;
			case 6:
				if (tutoNum < 12)
				{
					break;
				}
				// Roulette mode follows the same order as plus mode, so Mode_End either returns to
				// the board or starts the next level.
				if (resultUI.activeSelf == true && resultUI.transform.Find("PopUp_ModeStart").gameObject.activeSelf == true)
				{
					GameObject.Find("Play").GetComponent<Play>().Main();

					UI_Clear_Back();
				}
				else if (resultUI.activeSelf == true && resultUI.transform.Find("PopUp_Mode").gameObject.activeSelf == true)
				{
					Mode_End();
				}
				else if (ui_Pause.activeSelf == false)
				{
					Pause();
				}
				else if (ui_Pause.activeSelf == true)
				{
					Resume();
				}
				else
				{
					UI_Clear_Back();
				}

				break;
			}
		}
	}
}
