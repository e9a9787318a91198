/*
 * Opens the iOS link on iPhone players and the Android link on every other platform.
 */
using UnityEngine;

public class UrlButtonStoreDependant : MonoBehaviour {

	public string AndroidURL;
	public string IosURL;

	void OnClick () {
		Application.OpenURL (Application.platform == RuntimePlatform.IPhonePlayer ? this.IosURL : this.AndroidURL);
	}
}
