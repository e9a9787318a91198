/*
 * Shows an ad when its object is enabled or clicked, depending on adTriggerType. Interstitials go
 * through AdManager.ShowSequence, and banners go through UpdateBanner.
 */
using UnityEngine;


public class OnClickAd : MonoBehaviour ,UnityEngine.EventSystems.IPointerClickHandler{

	[System.Serializable]
	public enum AdType{
		admob,
		unity,
		chartboet
	}	
	
	[System.Serializable]
	public enum AdCategory{
		Banner,
		Interstitial
	}
		
	[System.Serializable]
	public enum AdTriggerType
	{
		Click,
		OnEnable
	}		

        public AdType adType;
	public AdCategory adCategory = AdCategory.Interstitial;
	public AdTriggerType adTriggerType = AdTriggerType.OnEnable;

	void OnEnable ()
	{
            if (adTriggerType != AdTriggerType.OnEnable)
                return;

            if (adCategory == AdCategory.Interstitial)
                this.ShowAd();
            else
                this.UpdateBanner();
	}

        void OnClick ()
        {
            if (adTriggerType != AdTriggerType.Click)
                return;

            if (adCategory == AdCategory.Interstitial)
                this.ShowAd();
            else
                this.UpdateBanner();
        }

   
        /// <summary>
        /// Unity's EventSystem calls this on a pointer click. It only forwards to OnClick, which
        /// applies the trigger check.
        /// </summary>
        public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
        {
            OnClick();
        }

	private void UpdateBanner()
	{
	}

        private void ShowAd()
        {
            // Passes the enum's ordinal, so admob is 0, unity 1 and chartboet 2; reordering AdType
            // changes what AdManager receives.
            AdManager.Instance.ShowSequence((int)this.adType);
        }
}
