/*
 * Draws the game-over screen with the immediate-mode GUI. A title and two buttons sit relative to
 * where the world origin lands on screen: Main Menu loads scene 0 and Play Again loads scene 1.
 */
using UnityEngine;

[System.Serializable]
public class GameOverController : MonoBehaviour
{
	public GUISkin theme;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = theme;
		
		var playerWorldPos_x = 0f;
		var playerWorldPos_y = 0f;
		
		// WorldToScreenPoint counts y from the bottom of the screen, while GUI rectangles count it
		// from the top.
		playerWorldPos_x = Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)).x;
		playerWorldPos_y = Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)).y;
		
		GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y, 400, 50), "Game Over!");
		
		if (GUI.Button(new Rect(playerWorldPos_x - 50, playerWorldPos_y + 50, 100, 40), "Main Menu"))
			Application.LoadLevel(0);
		
		// Retry button
		if (GUI.Button(new Rect(playerWorldPos_x - 50, playerWorldPos_y + (50 + 70), 100, 40), "Play Again?"))
			Application.LoadLevel(1);
	}
}
