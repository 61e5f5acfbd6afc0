using UnityEngine;

/// <summary>
/// Level 1 player bubble: holds the score and lives, shows the next shot colour and ends the level.
/// </summary>
public class BubbleController1 : MonoBehaviour {

	//GUI styles 
	public GUIStyle playerStyle;
	public GUIStyle scoresStyle;
	public GUIStyle levelStyle;
	public GUIStyle livesStyle;
	
	[System.NonSerialized]
	public static int score;
	
	[System.NonSerialized]
	public static int lives;
	
	// Use this for initialization
	void Start (){
	score=0;
	lives=5;
	}
	
	void Update (){
		
		// Lives only ever drop by one, so checking for exactly zero catches the end of the game.
		if(lives==0){
			saveScore();
			Application.LoadLevel(4);
		}
		
		// With 24 grid bubbles at 10 points each, 240 is the score for clearing the whole grid.
		if(score==240){
			Application.LoadLevel(2);	
		}
		
		if (Input.GetKeyDown("escape")) {
			Application.LoadLevel(0);
		}
	
	//making decision
		//red balls and blue balls are there
		if(BubblesController1.blueObjects!=0 && BubblesController1.redObjects!=0){
			//red shooting
			if(BubbleShootingController1.random==1){
				gameObject.renderer.material.color=Color.red;
			}
			//blue shooting
			else if(BubbleShootingController1.random==2){
				gameObject.renderer.material.color=Color.blue;
			}
		}
		
		//red only
		else if(BubblesController1.blueObjects == 0){
			gameObject.renderer.material.color=Color.red;
		}
		
		//blue only 
		else if(BubblesController1.redObjects == 0){
			gameObject.renderer.material.color=Color.blue;
		}
	}
	
	//On Hit Collision functionality belongs to the prefab class accordingly. There
	//the points are being saved in the static variable in every collision with color sensitive boxes.
	//This script is only responsible for the Bubble that will be shoot by the player
	
	//Save Score Method to store the Score and Playername in the PlayerPrefs class
	//Can store up to 5 different scores in an arry system
	//If more than 5 the lowest will be replaced by the current score.
	public void saveScore(){
		// Walks the five slots from best to worst; a higher score swaps in and the displaced entry
		// carries down to the next slot, so the list stays sorted and the last entry drops off.
		int tempScore;
		string tempname;
		for (int i = 0; i < 5 ; i++){
				if( PlayerPrefs.HasKey(i+"score") ){
					if(PlayerPrefs.GetInt(i+"score")<score){
					tempScore=PlayerPrefs.GetInt(i+"score");
					tempname=PlayerPrefs.GetString(i+"MyName");
					PlayerPrefs.SetInt(i+"score" , score);
					PlayerPrefs.SetString(i+"MyName" , MenuController.textbox);
					score=tempScore;
					MenuController.textbox=tempname;
					}
				}
				else{
					PlayerPrefs.SetInt(i+"score" , score);
					PlayerPrefs.SetString(i+"MyName" , MenuController.textbox);
					score=0;
					MenuController.textbox = string.Empty;
				}
		}
	}
	
	//GUI design method
	void OnGUI(){
		GUI.Label(new Rect(5,140,150,20),("Score: "+score) , scoresStyle);
		GUI.Label(new Rect(5,100,150,20),("Lives: "+lives) , livesStyle);
		GUI.Label(new Rect(5,10,150,20), "Level 1" , levelStyle);
		GUI.Label(new Rect(5,50,150,20), MenuController.textbox , playerStyle);
	}
}
