using UnityEngine;

/// <summary>
/// Level 2 player bubble: score, lives, colour preview and level end.
/// </summary>
public class BubbleController : MonoBehaviour {

//global Score which can be reached with specific high-score saving function
	[System.NonSerialized]
	public static int score;

	[System.NonSerialized]
	public static int lives;

//GUI styles 
	public GUIStyle playerStyle;
	public GUIStyle scoresStyle;
	public GUIStyle levelStyle;
	public GUIStyle livesStyle;

void Start (){
	// Score starts at 240, the level 1 clearing total, and keeps counting from there.
	score=240;
	lives=10;
}

void Update (){

	// Reaching zero lives saves the score before the game over scene.
	if(lives==0){
		saveScore();
		Application.LoadLevel(4);
	}
	
	// 720 is 240 carried over plus 480 from this level; the check needs exact equality.
	if(score==720){
		Application.LoadLevel(3);	
	}
	
	if (Input.GetKeyDown("escape")) {
		Application.LoadLevel(0);
	}

//making decision
	//all 3 balls are there
	if(BubblesController.blueObjects!=0 && BubblesController.redObjects!=0 && BubblesController.greenObjects!=0){
		//red shooting
		if(BubbleShootingController.random==1){
			gameObject.renderer.material.color=Color.red;
		}
		//green shooting
		else if(BubbleShootingController.random==2){
			gameObject.renderer.material.color=Color.green;
		}
		//blue shooting
		else if(BubbleShootingController.random==3){
			gameObject.renderer.material.color=Color.blue;
		}
	}
	
	//only blue left
	else if(BubblesController.redObjects == 0 && BubblesController.greenObjects == 0){
		gameObject.renderer.material.color=Color.blue;
	}
	
	//only red left 
	else if(BubblesController.blueObjects == 0 && BubblesController.greenObjects == 0){
		gameObject.renderer.material.color=Color.red;
	}
	
	//only green left
	else if(BubblesController.redObjects == 0 && BubblesController.blueObjects == 0){
		gameObject.renderer.material.color=Color.green;
	}
	
	//*** One color has been destroyed
	else{
	
		//blue no
		if(BubblesController.blueObjects==0){
			// The reroll may pick the missing colour again; it is retried on the next frame until
			// it does not.
			if(BubbleShootingController.random==3){
				BubbleShootingController bombinero;
				bombinero=null ;
				// The launcher is found by its Muzzle tag, so that tag must be on the object
				// holding BubbleShootingController.
				bombinero=(BubbleShootingController)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController));
				bombinero.GenerateColor();
			}else if(BubbleShootingController.random==1){
				gameObject.renderer.material.color=Color.red;
			}else if(BubbleShootingController.random==2){
				gameObject.renderer.material.color=Color.green;
			}
		}
		
		//red no
		else if(BubblesController.redObjects == 0 ){
			if(BubbleShootingController.random==1){
				BubbleShootingController bombinero1;
				bombinero1=(BubbleShootingController)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController));
				bombinero1.GenerateColor();
			}else if(BubbleShootingController.random==2){
				gameObject.renderer.material.color=Color.green;
			}else if(BubbleShootingController.random==3){
				gameObject.renderer.material.color=Color.blue;
			}
		}
		
		//green no
		else if(BubblesController.greenObjects == 0){
			if(BubbleShootingController.random==2){
				BubbleShootingController bombinero2;
				bombinero2=(BubbleShootingController)GameObject.FindGameObjectWithTag("Muzzle").GetComponent(typeof(BubbleShootingController));
				bombinero2.GenerateColor();
			}else if(BubbleShootingController.random==1){
				gameObject.renderer.material.color=Color.red;
			}else if(BubbleShootingController.random==3){
				gameObject.renderer.material.color=Color.blue;
			}
		}
	}
}

//Save Score Method to store the Score and Playername in the PlayerPrefs class
//Can store up to 5 different scores in an arry system
//If more than 5 the lowest will be replaced by the current score.
public void saveScore(){
	// Same five-slot sorted insertion as level 1: higher scores swap in and the displaced entry
	// carries down.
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
	GUI.Label(new Rect(5,10,150,20), "Level 2" , levelStyle);
	GUI.Label(new Rect(5,50,150,20), MenuController.textbox , playerStyle);
}
}
