/*
 * Runs level 3's rules and player HUD from static score and lives that the shot handlers change.
 * Each frame Update first checks for loss or win and then saves and changes scene. After that it
 * tints this object to show the shot colour held in BubbleShootingController3.random. If that
 * colour has no bubbles left, it asks the Muzzle launcher for another. saveScore merges the result
 * into the PlayerPrefs high-score table, which it shares with MenuController through the static
 * textbox name.
 */
using UnityEngine;

[System.Serializable]
public class BubbleController3 : MonoBehaviour
{
	public GUIStyle playerStyle;
	
	public GUIStyle scoresStyle;
	
	public GUIStyle levelStyle;
	
	public GUIStyle livesStyle;
	
	[System.NonSerialized]
	public static int score;
	
	[System.NonSerialized]
	public static int lives;
	
	public virtual void Start ()
	{
		// Play starts at 720 points and 10 lives. The win test in Update needs exactly 1520, which
		// is 80 hits of 10 from here.
		score = 720;
		lives = 10;
	}
	
	public virtual void Update ()
	{
		// Retry key after lose (Same as Game(0))...
		if (lives == 0)
		{
			// saveScore overwrites score and the player's name while it shifts the table, so the
			// scene is loaded straight after it.
			saveScore();
			Application.LoadLevel(4);
		}
		// Check if answer is right
		else if (score == 1520)
		{
			// This is an equality test. From 720, in steps of 10, the score reaches 1520 exactly
			// after 80 hits.
			saveScore();
			Application.LoadLevel(0);
		}
		
		// Quit key
		if (Input.GetKeyDown("escape"))
			Application.LoadLevel(0);
		
		// Player Colour indicator
		if (BubblesController3.blueObjects != 0 && BubblesController3.redObjects != 0 && BubblesController3.greenObjects != 0 && BubblesController3.yellowObjects != 0)
		{
			// While all four colours remain, random 1 means red, 2 green, 3 blue and 4 yellow. The
			// later branches test, in order: a single colour left, then pairs of colours gone,
			// then one colour gone. If every count is zero, the first single-colour test matches
			// and the indicator turns blue.
			if (BubbleShootingController3.random == 1)
				this.gameObject.renderer.material.color = Color.red;
			else if (BubbleShootingController3.random == 2)
				this.gameObject.renderer.material.color = Color.green;
			else if (BubbleShootingController3.random == 3)
				this.gameObject.renderer.material.color = Color.blue;
			else if (BubbleShootingController3.random == 4)
				this.gameObject.renderer.material.color = Color.yellow;
		}
		else if (BubblesController3.redObjects == 0 && BubblesController3.greenObjects == 0 && BubblesController3.yellowObjects == 0)
			this.gameObject.renderer.material.color = Color.blue;
		else if (BubblesController3.blueObjects == 0 && BubblesController3.greenObjects == 0 && BubblesController3.yellowObjects == 0)
			this.gameObject.renderer.material.color = Color.red;
		else if (BubblesController3.redObjects == 0 && BubblesController3.blueObjects == 0 && BubblesController3.yellowObjects == 0)
			this.gameObject.renderer.material.color = Color.green;
		else if (BubblesController3.redObjects == 0 && BubblesController3.blueObjects == 0 && BubblesController3.greenObjects == 0)
			this.gameObject.renderer.material.color = Color.yellow;
		else if (BubblesController3.redObjects == 0 && BubblesController3.greenObjects == 0)
		{
			// When random names a colour with no bubbles left, the launcher is asked to
			// GenerateColor and the indicator keeps its old colour this frame. The check repeats
			// on the next frame.
			if (BubbleShootingController3.random == 1 || BubbleShootingController3.random == 2)
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 3)
				this.gameObject.renderer.material.color = Color.blue;
			else if (BubbleShootingController3.random == 4)
				this.gameObject.renderer.material.color = Color.yellow;
		}
		else if (BubblesController3.blueObjects == 0 && BubblesController3.greenObjects == 0)
		{
			if (BubbleShootingController3.random == 3 || BubbleShootingController3.random == 2)
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 1)
				this.gameObject.renderer.material.color = Color.red;
			else if (BubbleShootingController3.random == 4)
				this.gameObject.renderer.material.color = Color.yellow;
		}
		else if (BubblesController3.redObjects == 0 && BubblesController3.blueObjects == 0)
		{
			if (BubbleShootingController3.random == 1 || BubbleShootingController3.random == 3)
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 2)
				this.gameObject.renderer.material.color = Color.green;
			else if (BubbleShootingController3.random == 4)
				this.gameObject.renderer.material.color = Color.yellow;
		}
		else if (BubblesController3.blueObjects == 0 && BubblesController3.yellowObjects == 0)
		{
			if (BubbleShootingController3.random == 3 || BubbleShootingController3.random == 4)
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 1)
				this.gameObject.renderer.material.color = Color.red;
			else if (BubbleShootingController3.random == 2)
				this.gameObject.renderer.material.color = Color.green;
		}
		else if (BubblesController3.greenObjects == 0 && BubblesController3.yellowObjects == 0)
		{
			if (BubbleShootingController3.random == 2 || BubbleShootingController3.random == 4)
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 1)
				this.gameObject.renderer.material.color = Color.red;
			else if (BubbleShootingController3.random == 3)
				this.gameObject.renderer.material.color = Color.blue;
		}
		else if (BubblesController3.redObjects == 0)
		{
			// No pair branch covers red and yellow both gone, so that case lands here. For
			// example, with red 0, yellow 0, blue 3, green 2 and random 4, the second clause asks
			// the launcher for a new colour.
			if (BubbleShootingController3.random == 1 || (BubbleShootingController3.random == 4 && BubblesController3.yellowObjects == 0))
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 2)
				this.gameObject.renderer.material.color = Color.green;
			else if (BubbleShootingController3.random == 3)
				this.gameObject.renderer.material.color = Color.blue;
			else if (BubbleShootingController3.random == 4)
				this.gameObject.renderer.material.color = Color.yellow;
		}
		else if (BubblesController3.greenObjects == 0)
		{
			if (BubbleShootingController3.random == 2)
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 1)
				this.gameObject.renderer.material.color = Color.red;
			else if (BubbleShootingController3.random == 3)
				this.gameObject.renderer.material.color = Color.blue;
			else if (BubbleShootingController3.random == 4)
				this.gameObject.renderer.material.color = Color.yellow;
		}
		else if (BubblesController3.blueObjects == 0)
		{
			if (BubbleShootingController3.random == 3)
			{
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 1)
				this.gameObject.renderer.material.color = Color.red;
			else if (BubbleShootingController3.random == 2)
				this.gameObject.renderer.material.color = Color.green;
			else if (BubbleShootingController3.random == 4)
				this.gameObject.renderer.material.color = Color.yellow;
		}
		else if (BubblesController3.yellowObjects == 0)
			if (BubbleShootingController3.random == 4)
			{
				// The nested chain has no braces around it, but it is the whole body of the
				// yellowObjects test. Its else branches bind to the random check.
				BubbleShootingController3 launcher = (BubbleShootingController3)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController3));
				launcher.GenerateColor();
			}
			else if (BubbleShootingController3.random == 1)
				this.gameObject.renderer.material.color = Color.red;
			else if (BubbleShootingController3.random == 2)
				this.gameObject.renderer.material.color = Color.green;
			else if (BubbleShootingController3.random == 3)
				this.gameObject.renderer.material.color = Color.blue;
	}
	
	/// <summary>
	/// Inserts score and MenuController.textbox into a five-slot table kept in PlayerPrefs, highest
	/// first, under the keys 0score to 4score and 0MyName to 4MyName. It walks the slots from the
	/// top. Where the carried score beats a slot, the two swap and the displaced entry is carried
	/// on down.
	/// </summary>
	public virtual void saveScore ()
	{
		// On return, score and textbox hold whatever was carried out of the last slot, not the
		// player's values.
		var temp1 = 0;
		string temp2 = null;
		var x = 0;
		while (x < 5)
		{
			// Save if key is available
			if (PlayerPrefs.HasKey(x + "score"))
			{
				// The strict comparison keeps a tied entry above the new one. Example: slots hold
				// 500 and 300, the rest are empty, and score is 400. Slot 0 stays, slot 1 becomes
				// 400, and 300 is carried on to slot 2.
				if (PlayerPrefs.GetInt(x + "score") < score)
				{
					temp1 = PlayerPrefs.GetInt("" + x + "score");
					temp2 = PlayerPrefs.GetString("" + x + "MyName");
					PlayerPrefs.SetInt("" + x + "score", score);
					PlayerPrefs.SetString("" + x + "MyName", MenuController.textbox);
					score = temp1;
					MenuController.textbox = temp2;
				}
			}
			else
			{
				// An empty slot takes the carried entry, and the carry then becomes 0 with an
				// empty name. In the example, slot 2 gets 300 and slots 3 and 4 get 0.
				PlayerPrefs.SetInt("" + x + "score", score);
				PlayerPrefs.SetString("" + x + "MyName", MenuController.textbox);
				score = 0;
				MenuController.textbox = string.Empty;
			}
			x++;
		}
	}
	
	public virtual void OnGUI ()
	{
		// The HUD shows this class's score and lives.
		GUI.Label(new Rect(5, 140, 150, 20), "Score: " + score, scoresStyle);
		GUI.Label(new Rect(5, 100, 150, 20), "Lives: " + lives, livesStyle);
		GUI.Label(new Rect(5, 10, 150, 20), "Level 3", levelStyle);
		// This shows the shared static name, which saveScore rewrites.
		GUI.Label(new Rect(5, 50, 150, 20), MenuController.textbox, playerStyle);
	}
}
