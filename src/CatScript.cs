/*
 * Animates a cat by swapping two sprite objects every 2 seconds, and plays a meow clip when a
 * countdown that starts at MeowTime reaches zero; after that it meows every 30 seconds.
 */
using UnityEngine;

public class CatScript : MonoBehaviour {
	public AudioClip catClip;
	public float MeowTime = 30;

	private float SpriteSwapTime = 2;
	private bool Sprite1Active = true;

	public GameObject Sprite1;
	public GameObject Sprite2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		MeowTime -= Time.deltaTime;
		if(MeowTime <= 0)
		{
			AudioSource.PlayClipAtPoint(catClip, new Vector3 (0, 0, 0));
			MeowTime =30f;
		}

		// The timer is reset to 2 rather than increased by 2, so any overshoot past zero in a
		// frame is dropped.
		SpriteSwapTime -= Time.deltaTime;
		if(SpriteSwapTime <= 0)
		{
			if(Sprite1Active == true)
			{
				Sprite1.SetActive(false);
				Sprite2.SetActive(true);
				Sprite1Active = false;
				SpriteSwapTime = 2;
			}
			else
			{
				Sprite1.SetActive(true);
				Sprite2.SetActive(false);
				Sprite1Active = true;
				SpriteSwapTime = 2;
			}
		}
	}
}
