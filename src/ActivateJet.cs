/*
 * Hides Jet2 when the scene starts and reactivates it four seconds later.
 */
using UnityEngine;

public class ActivateJet : MonoBehaviour {

    public GameObject Jet2;

	void Start () {
        Jet2.SetActive(false);
        Invoke("Activate", 4);
	}

    private void Activate()
    {
        Jet2.SetActive(true);
    }
}
