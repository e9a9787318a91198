/*
 * Shows a splash, fades it out during the wait, then loads the named scene.
 */
using UnityEngine;

public class SplashController : MonoBehaviour {

    public GameObject CompanySplash;
    public string NextSceneLevel;
    public float TimeToWait;

    // Use this for initialization
    void Start () {
        // For TimeToWait 3, the fade starts at 1s and the scene loads at 3s.
        Invoke("HideCompanySplash", TimeToWait/3f);
        Invoke("ChangeScene", TimeToWait);
    }

    private void HideCompanySplash() {
        TweenAlpha.Begin(CompanySplash, 0.5f, 0f);
    }

    private void ChangeScene() {
        Application.LoadLevel(NextSceneLevel);
    }
}
