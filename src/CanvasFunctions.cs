/*
 * Button handlers for the UI canvas: each plays the click sound at the world origin, then loads a
 * scene, opens the Google Play Games leaderboard or achievements screen, or flips the pause flag
 * on the GameManager found by name at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasFunctions : MonoBehaviour {
	public GameManager gameManager;
	public AudioClip buttonClip;
	private bool isPlayed;

	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PlayGame ()
	{
		AudioSource.PlayClipAtPoint(buttonClip, new Vector3 (0, 0, 0));
		// Sets the time scale back to 1 because a paused game leaves it at 0.
		Application.LoadLevel(1);
		Time.timeScale = 1;
	}
	public void Leaderboard ()
	{
		AudioSource.PlayClipAtPoint(buttonClip, new Vector3 (0, 0, 0));
		// The leaderboard opens only for a signed-in user; otherwise only the click sound plays.
		if(Social.localUser.authenticated == true)
		{
			((GooglePlayGames.PlayGamesPlatform) Social.Active).ShowLeaderboardUI(GPG.leaderboard_leaderboard);
		}
	}
	public void QuitToMain ()
	{
		AudioSource.PlayClipAtPoint(buttonClip, new Vector3 (0, 0, 0));
		Application.LoadLevel(0);
	}
	public void Achievements ()
	{
		AudioSource.PlayClipAtPoint(buttonClip, new Vector3 (0, 0, 0));
		Social.ShowAchievementsUI();
	}
	public void Pause()
	{
		AudioSource.PlayClipAtPoint(buttonClip, new Vector3 (0, 0, 0));
		if(gameManager.Paused == false)
		{
			gameManager.Paused = true;
		}
		else
		{
			gameManager.Paused = false;
		}
	}
}
