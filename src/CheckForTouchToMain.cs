using UnityEngine;

public class CheckForTouchToMain : MonoBehaviour {
	private bool canClick;
	private float ClickTime = 4f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ClickTime -= Time.deltaTime;
		// Taps are ignored until 4 seconds after this object starts.
		if(ClickTime < 0)
		{
			canClick = true;
		}
		if(canClick == true && Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel(0);
		}
	}
}
