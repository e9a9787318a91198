using UnityEngine;

public class SoundsQuickFix : MonoBehaviour {

	private AudioListener _listener;

	// Use this for initialization
	void Start () {
		// Requires an AudioListener on this same GameObject.
		this._listener = this.GetComponent<AudioListener> ();
		// A missing key counts as sound on; any stored value other than 1 mutes.
		if (PlayerPrefs.GetInt (Preferences.PREF_SOUND_ON, 1) == 1) { // domyslnie true
			this._listener.enabled = true;
		} else {
			this._listener.enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
