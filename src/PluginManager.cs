/*
 * On start, initializes an Android Java plugin with the current activity. It then compares the
 * installed app version with the store version the plugin reports, pausing the game and showing a
 * localized update popup when the store's is newer. Purchases are forwarded to the plugin by a
 * static method name built from the product number, and completed purchase values are passed to
 * the upgrade component.
 */
using UnityEngine;
using UnityEngine.UI;

public class PluginManager : MonoBehaviour
{
    public UpGrade upgrade;

    public GameObject popUp;
    public Text updateMsg;
    public Text updateBtn;

    private void Start()
    {
        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaClass cls_Plugin = new AndroidJavaClass("com.example.mylibrary.UnityBinder");
        //앱이 실행됬을 때 초기화 시킬 수 있는 함수
        cls_Plugin.CallStatic("InitPlugin", cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"));

        VerCheck();
    }

    public void OnInitPlugins(string msg)
    {
    }
    
    public void VerCheck()
    {
        AndroidJavaClass cls_Plugin = new AndroidJavaClass("com.example.mylibrary.UnityBinder");
        Debug.Log("VerCheck111 : ");
        
        string currVersion = cls_Plugin.CallStatic<string>("getAppVersion");
        string newestVersion = cls_Plugin.CallStatic<string>("getMarketVersionFast");

        // System.Version throws on strings not in dotted numeric form.
        if (new System.Version(newestVersion).CompareTo(new System.Version(currVersion)) > 0)
        {
            Time.timeScale = 0;
            popUp.SetActive(true);
            updateMsg.text = AdjustDataMng.Instance.UIName(186);
            updateBtn.text = AdjustDataMng.Instance.UIName(177);
        }
        else
        {

        }
    }

    public void UpdateOk()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.spinnerapp");
    }

    public void Payment(int productvalue) 
    {
        // Product 3 calls the plugin's static method Payment3.
        string param = "Payment" + productvalue.ToString();
        AndroidJavaClass cls_Plugin = new AndroidJavaClass("com.example.mylibrary.UnityBinder");

        cls_Plugin.CallStatic(param);
    }

    public void PaymentComplite(string compliteValue) 
    {
        upgrade.BuyCash(compliteValue);
    }
}
