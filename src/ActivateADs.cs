using UnityEngine;

public class ActivateADs : MonoBehaviour {
    private void Awake()
    {
        // Static flag, so any FacebookAdPlugin shows its banner as soon as it has loaded.
        FacebookAdPlugin.showAdWhenReady = true;
    }

    // Use this for initialization
    private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}
}
