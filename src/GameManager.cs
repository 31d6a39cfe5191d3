/*
 * Tracks score, play time and a satisfaction level. Update handles winning, returning to the menu
 * after game over, and applying pause through Time.timeScale. OnGUI refreshes the score text and
 * draws satisfaction as a vertical fill bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	public bool Paused;
	public Text ScoreText;

	public float Score;
	public float SatisfactionLevel;
	public float awarenessLevel;
	public double percentOfHP;
	public bool GameOver;

	public Texture barTexture;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public bool GameWin;
	public Vector2 pos = new Vector2(0, 50);
	public Vector2 size = new Vector2(0, 400);
	public float speed = 0.2f;
	public float barDisplay;
	
	private int PrintScoreValue;
	public float GameTime;
	public float MaxSatisfactionLevel = 100;
	public float MaxawarenessLevel = 40;
	public AudioClip GameOverClip;
	
	private bool gameOverPlayed;

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		GameTime += Time.deltaTime;
		// This is the filled fraction of the bar; for example, 50 out of 100 gives 0.5.
		barDisplay = SatisfactionLevel/MaxSatisfactionLevel;

		if (SatisfactionLevel >= 100)
		{
			GameWin = true;
		}
		if (GameWin) {
			Score += 1000;
			Application.LoadLevel(2);
		}
		if(GameOver == true && Input.GetMouseButton(0))
		{
			Application.LoadLevel(0);
		}
		// The pause flag is applied every frame, so a change made elsewhere takes effect on the
		// next Update.
		if(Paused == true)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale= 1;
		}
	}
	void OnGUI ()
	{
		size.y = Screen.height/3;
		size.x = Screen.width/12;
		pos.y = Screen.height/2;
		PrintScoreValue = (int)Score;
		ScoreText.text = "Score: " + PrintScoreValue.ToString ();

		GUI.BeginGroup(new Rect (pos.x, pos.y, size.x, size.y));
		GUI.Box(new Rect(0, 0, size.x, size.y), progressBarEmpty);
		// The inner group clips the filled part to the bottom of the bar. With a height of 300 and
		// a fill of 0.5, it starts at y 150 and is 150 tall. The full texture is shifted up by
		// 150, so only its lower half shows.
		GUI.BeginGroup(new Rect(0, size.y - (size.y * barDisplay), size.x, (size.y * barDisplay)));
		GUI.Box(new Rect(0, -size.y + (size.y * barDisplay), size.x, size.y), progressBarFull);
		GUI.EndGroup();
		GUI.EndGroup();
	}
}
