/*
 * Loads four CSV tables (spinner, enemy, stage and language) into lists of column-keyed rows when
 * the object wakes, and serves single fields from them by row index. Typed getters convert the
 * cell to text and parse it as an int, so a blank or non-numeric cell yields 0 rather than an
 * error. A row index past the end of a list, or a column the row lacks, throws. The name getters
 * read the language table at the row index plus a fixed offset and pick the column named by
 * LanguageMng.strLangCode. Other code reaches the loaded data through the static Instance
 * accessor.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdjustDataMng : MonoBehaviour
{
	/// <summary>
	/// Finds the scene's AdjustDataMng on first use and caches it in _instance; if none exists it
	/// logs an error and returns null, and it searches again on the next call.
	/// </summary>
	public static AdjustDataMng Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance =  FindObjectOfType(typeof(AdjustDataMng)) as AdjustDataMng;
				
				if(_instance == null){
					Debug.LogError("not UserMng Create");
				}
			}

			return _instance;
		}
	}

	static AdjustDataMng _instance = null;

	/// <summary>
	/// Each list holds one dictionary per CSV row, keyed by column header; list position is the ID
	/// that every getter takes.
	/// </summary>
	public List<Dictionary<string, object>> SpinnerAdjustdata;
	
	public List<Dictionary<string, object>> StageAdjustdata;

	public List<Dictionary<string, object>> EnemyAdjustdata;

	public List<Dictionary<string, object>> LanguageAdjustdata;

	/// <summary>
	/// All four tables are filled here, so no getter can be used before this object has awoken.
	/// </summary>
	void Awake ()
	{
		SpinnerAdjustdata = CSVReader.Read("Spinner_Data");

		EnemyAdjustdata = CSVReader.Read("Enemy_Data");

		StageAdjustdata = CSVReader.Read("Stage_Data");

		LanguageAdjustdata = CSVReader.Read("Language_Data");
	}

	/// <summary>
	/// Builds a SpinnerInfo from one spinner row in a single call, matching the separate SpinnerAtk
	/// through SpinnerAcceleration getters field for field.
	/// </summary>
	public SpinnerInfo GetSpinnerInfo(int _nID)
	{
		SpinnerInfo returnVal = new SpinnerInfo();
		
		string atkText = SpinnerAdjustdata[_nID]["Atk"].ToString();
		string atkCountText = SpinnerAdjustdata[_nID]["AtkCount"].ToString();
		string strengthenText = SpinnerAdjustdata[_nID]["Strengthen"].ToString();
		string priceText = SpinnerAdjustdata[_nID]["Price"].ToString();
		string speedText = SpinnerAdjustdata[_nID]["Speed"].ToString();
		string accelerationText = SpinnerAdjustdata[_nID]["Acceleration"].ToString();

		returnVal.spinnerName = SpinnerAdjustdata[_nID]["Name"].ToString();
		// int.TryParse writes 0 into the field when the text is not a whole number, so a bad cell
		// reads as 0 and raises no error.
		int.TryParse(atkText,out returnVal.spinnerAtk);
		int.TryParse(atkCountText,out returnVal.spinnerAtkCount);
		int.TryParse(strengthenText,out returnVal.spinnerStrengthen);
		int.TryParse(priceText,out returnVal.spinnerPrice);
		int.TryParse(speedText,out returnVal.spinnerSpeed);
		int.TryParse(accelerationText,out returnVal.spinnerAcceleration);
		
		return returnVal;
	}

	/// <summary>
	/// Fills an EnemyInfo from one enemy row; the same values are also available one at a time from
	/// EnemyName, EnemyHp, EnemyCoin and EnemyStage.
	/// </summary>
	public EnemyInfo GetEnemyInfo(int _nID)
	{
		EnemyInfo returnVal = new EnemyInfo();
		
		string hpText = EnemyAdjustdata[_nID]["HP"].ToString();
		string coinText = EnemyAdjustdata[_nID]["Coin"].ToString();
		string stageText = EnemyAdjustdata[_nID]["Stage"].ToString();

		returnVal.enemyName = EnemyAdjustdata[_nID]["Name"].ToString();
		int.TryParse(hpText,out returnVal.enemyHp);
		int.TryParse(coinText,out returnVal.enemyCoin);
		int.TryParse(stageText,out returnVal.enemyStage);
		
		return returnVal;
	}

	/// <summary>
	/// The row read is the ID plus 219, so SpinnerName(2) reads language row 221 in the current
	/// language's column.
	/// </summary>
	public string SpinnerName(int _nID)
	{
		string returnVal = LanguageAdjustdata[(_nID + 219)][LanguageMng.strLangCode].ToString();
		// The CSV stores line breaks as the escaped sequence "&#10;"; this turns them into real
		// newlines for UI text.
		returnVal = returnVal.Replace ("&#10;", "\n");
		return returnVal;
	}

	/// <summary>
	/// Same lookup as SpinnerName with an offset of 255, so ID 0 reads language row 255.
	/// </summary>
	public string EnemySpinnerName(int _nID)
	{
		string returnVal = LanguageAdjustdata[(_nID + 255)][LanguageMng.strLangCode].ToString();
		returnVal = returnVal.Replace ("&#10;", "\n");
		return returnVal;
	}

	/// <summary>
	/// Reads language row ID plus 303 and returns the text as stored, without the newline
	/// replacement the other name getters do.
	/// </summary>
	public string EnemyCharacterName(int _nID)
	{
		string returnVal = LanguageAdjustdata[(_nID + 303)][LanguageMng.strLangCode].ToString();
		return returnVal;
	}

	/// <summary>
	/// Uses the ID directly as the language row, with no offset, and converts escaped line breaks
	/// for display.
	/// </summary>
	public string UIName(int _nID)
	{
		string returnVal = LanguageAdjustdata[(_nID)][LanguageMng.strLangCode].ToString();
		returnVal = returnVal.Replace ("&#10;", "\n");
		return returnVal;
	}

	/// <summary>
	/// Each single-field spinner getter starts from 0 and keeps it when the cell fails to parse; an
	/// ID past the end of the list still throws.
	/// </summary>
	public int SpinnerAtk(int _nID)
	{
		int returnVal = 0;
		string tempData = SpinnerAdjustdata[_nID]["Atk"].ToString();
		int.TryParse(tempData,out returnVal);

		return returnVal;
	}

	public int SpinnerAtkCount(int _nID)
	{
		int returnVal = 0;
		string tempData = SpinnerAdjustdata[_nID]["AtkCount"].ToString();
		int.TryParse(tempData,out returnVal);	
		return returnVal;
	}

	public int SpinnerStrengthen(int _nID)
	{
		int returnVal = 0;
		string tempData = SpinnerAdjustdata[_nID]["Strengthen"].ToString();
		int.TryParse(tempData,out returnVal);
		
		return returnVal;
	}

	public int SpinnerPrice(int _nID)
	{
		int returnVal = 0;
		string tempData = SpinnerAdjustdata[_nID]["Price"].ToString();
		int.TryParse(tempData,out returnVal);
		
		return returnVal;
	}

	public int SpinnerSpeed(int _nID)
	{
		int returnVal = 0;
		string tempData = SpinnerAdjustdata[_nID]["Speed"].ToString();
		int.TryParse(tempData,out returnVal);
		
		return returnVal;
	}

	public int SpinnerAcceleration(int _nID)
	{
		int returnVal = 0;
		string tempData = SpinnerAdjustdata[_nID]["Acceleration"].ToString();
		int.TryParse(tempData,out returnVal);
		
		return returnVal;
	}

	/// <summary>
	/// Returns the enemy table's own Name column, unlike EnemySpinnerName and EnemyCharacterName,
	/// which read the language table.
	/// </summary>
	public string EnemyName(int _nID)
	{
		string returnVal = EnemyAdjustdata[(_nID)]["Name"].ToString();
		return returnVal;
	}

	public int EnemyHp(int _nID)
	{
		int returnVal = 0;
		string tempData = EnemyAdjustdata[_nID]["HP"].ToString();
		int.TryParse(tempData,out returnVal);
		
		return returnVal;
	}

	public int EnemyCoin(int _nID)
	{
		int returnVal = 0;
		string tempData = EnemyAdjustdata[_nID]["Coin"].ToString();
		int.TryParse(tempData,out returnVal);
		
		return returnVal;
	}
	
	public int EnemyStage(int _nID)
	{
		int returnVal = 0;
		string tempData = EnemyAdjustdata[_nID]["Stage"].ToString();
		int.TryParse(tempData,out returnVal);
		
		return returnVal;
	}

	/// <summary>
	/// Reads the stage table, where the ID selects a stage row rather than an enemy.
	/// </summary>
	public int EnemyCount(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemyCount"].ToString();
		int.TryParse(tempData,out returnVal);	
		return returnVal;
	}

	/// <summary>
	/// Each of the 21 EnemySlot getters reads the stage row's column of the same name; an empty or
	/// non-numeric slot returns 0.
	/// </summary>
	public int EnemySlot01(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot01"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot02(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot02"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot03(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot03"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot04(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot04"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot05(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot05"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot06(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot06"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot07(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot07"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot08(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot08"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot09(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot09"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot10(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot10"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot11(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot11"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot12(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot12"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot13(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot13"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot14(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot14"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot15(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot15"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot16(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot16"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot17(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot17"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot18(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot18"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot19(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot19"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	public int EnemySlot20(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot20"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}

	/// <summary>
	/// Last slot getter; the stage table must have an EnemySlot21 column, or the dictionary lookup
	/// throws.
	/// </summary>
	public int EnemySlot21(int _nID)
	{
		int returnVal = 0;
		string tempData = StageAdjustdata[_nID]["EnemySlot21"].ToString();
		int.TryParse(tempData,out returnVal);			
		return returnVal;
	}
}
