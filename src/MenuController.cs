/*
 * Runs the main menu: a title, Play and Exit buttons, a name field, and the top five scores. The
 * static textbox holds the player's name. BubbleController3.saveScore stores it with the score and
 * can replace it. UpdateScore reads the table from the PlayerPrefs keys that saveScore writes.
 */
using UnityEngine;

[System.Serializable]
public class MenuController : MonoBehaviour
{
	public GUISkin theme;
	
	public UnityScript.Lang.Array scores = new UnityScript.Lang.Array();
	
	public UnityScript.Lang.Array ns = new UnityScript.Lang.Array();
	
	[System.NonSerialized]
	public static string textbox;
	
	public bool OK;
	
	private int firstScore = 0;
	
	private string firstName;
	
	private int secondScore = 0;
	
	private string secondName;
	
	private int thirdScore = 0;
	
	private string thirdName;
	
	private int fourthScore = 0;
	
	private string fourthName;
	
	private int fifthScore = 0;
	
	private string fifthName;
	
	public virtual void OnGUI ()
	{
		GUI.skin = theme;
		
		var playerWorldPos_x = 0f;
		var playerWorldPos_y = 0f;

		// Everything is laid out relative to where the world origin lands on screen. GUI y grows
		// downward while this point's y grows upward.
		playerWorldPos_x = Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)).x;
		playerWorldPos_y = Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)).y;
		
		GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y - 100, 400, 50), "Welcome to Bubble Colours!");
		
		// Start Game
		if (GUI.Button(new Rect(playerWorldPos_x - 50, playerWorldPos_y + 30, 100, 50), "Play"))
			Application.LoadLevel(1);
		
		// Quit Game Option
		if (GUI.Button(new Rect(playerWorldPos_x + (50 + 50), playerWorldPos_y + 30, 100, 50), "Exit"))
			Application.Quit();
		
		// Enter Name
		if (Event.current.keyCode == KeyCode.Return)
			OK = true;
		else if (!OK)
		{
			// Once a Return key event has set OK, the name field is no longer drawn, and nothing
			// here sets OK back to false. The field caps names at 50 characters.
			GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y - (5 + 20), 100, 50), "Name: ");
			textbox = GUI.TextField(new Rect(playerWorldPos_x + 30, playerWorldPos_y - (5 + 20), 200, 20), textbox, 50);
		}
		
		// Load the scores and print them
		UpdateScore();
		// UpdateScore runs on every GUI event and rereads PlayerPrefs each time. A slot never
		// written reads back as 0 with an empty name.
		GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y + (50 + 60), 400, 50), firstName + ": " + firstScore);
		GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y + (50 + 60) + 20, 400, 50), secondName + ": " + secondScore);
		GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y + (50 + 60) + 40, 400, 50), thirdName + ": " + thirdScore);
		GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y + (50 + 60) + (40 + 20), 400, 50), fourthName + ": " + fourthScore);
		GUI.Label(new Rect(playerWorldPos_x - 50, playerWorldPos_y + (50 + 60) + (40 + 40), 400, 50), fifthName + ": " + fifthScore);
	}
	
	public virtual void UpdateScore ()
	{
		firstScore = PlayerPrefs.GetInt("0score");
		firstName = PlayerPrefs.GetString("0MyName");
		secondScore = PlayerPrefs.GetInt("1score");
		secondName = PlayerPrefs.GetString("1MyName");
		thirdScore = PlayerPrefs.GetInt("2score");
		thirdName = PlayerPrefs.GetString("2MyName");
		fourthScore = PlayerPrefs.GetInt("3score");
		fourthName = PlayerPrefs.GetString("3MyName");
		fifthScore = PlayerPrefs.GetInt("4score");
		fifthName = PlayerPrefs.GetString("4MyName");
	}
	
	public virtual void Start ()
	{
		// Each time the menu starts, the shared name is reset to this placeholder. It is stored
		// with the score unless the player types over it.
		textbox = "Your name";
		// Set the Initial Name
		UpdateScore();
	}
	
	public virtual void Update ()
	{
	}
}
