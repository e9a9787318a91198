/*
 * Shows a privacy consent panel once per install. Accept or Reject passes the choice to the ad
 * SDKs, stores it in PlayerPrefs, hides the panel and loads build scene 1 after two seconds. On
 * later launches, Awake finds the stored flag and skips straight to that scene.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
public class GDPRScript : MonoBehaviour {
    public GameObject PrivacyPenal;
    void Awake()
    {
        // GetInt returns 0 for a missing key, so the panel stays visible on first launch.
        if (PlayerPrefs.GetInt("GDPRPenal") == 1)
        {
            PrivacyPenal.SetActive(false);
            Invoke("PlayScene", 2f);
        }
        
    }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void AcceptGdprButton()
    {
        Chartboost.restrictDataCollection(true);

        MetaData gdprMetaData = new MetaData("gdpr");
        gdprMetaData.Set("consent", "true");
        Advertisement.SetMetaData(gdprMetaData);

        AdRequest request = new AdRequest.Builder().AddExtra("npa", "1").Build();
        PlayerPrefs.SetInt("AdmobGdpr", 1);
        // Setting this flag is what lets Awake skip the panel next time. Save writes both keys
        // before the scene changes.
        PlayerPrefs.SetInt("GDPRPenal", 1);
        PlayerPrefs.Save();
        PrivacyPenal.SetActive(false);
        Invoke("PlayScene", 2f);
    }
    public void RejectGdprButton()
    {
        Chartboost.restrictDataCollection(false);

        MetaData gdprMetaData = new MetaData("gdpr");
        gdprMetaData.Set("consent", "false");
        Advertisement.SetMetaData(gdprMetaData);

        AdRequest request = new AdRequest.Builder().AddExtra("npa", "0").Build();
        PlayerPrefs.SetInt("AdmobGdpr", 0);
        PlayerPrefs.SetInt("GDPRPenal", 1);
        PlayerPrefs.Save();
        PrivacyPenal.SetActive(false);
        Invoke("PlayScene", 2f);
    }
    public void PrivacyLink()
    {
        Application.OpenURL("www.google.com.pk");
    }
    /// <summary>
    /// Invoke calls this by its string name, so renaming it breaks the delayed load.
    /// </summary>
    void PlayScene()
    {
        Application.LoadLevel(1);
    }
}
