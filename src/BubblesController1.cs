using UnityEngine;

/// <summary>
/// Builds the level 1 grid, tracks how many bubbles of each colour remain, and lowers the grid.
/// </summary>
public class BubblesController1 : MonoBehaviour {

	//objects to instanciate, red and blue bubbles
	public Rigidbody redBubble1;
	public Rigidbody blueBubble1;
	
	//temp storage of bubble object cause prefab changes 
	private Rigidbody tempBubble1;
	
	//init the positions of the bubbles
	public int nowTime;
	public int startTime;
	
	
	//how many objects of this color are there 
	[System.NonSerialized]
	public static int blueObjects;
	
	[System.NonSerialized]
	public static int redObjects;
	
	void Start () {
		int random;
		//positioning the objects with 3 rows and 8 columns, in the middle of the screen
		for(int i=0; i<3 ; i++){
    		// Columns -3 to 4 give 8 per row, 1.5 apart; with 3 rows that is 24 bubbles in the
    		// plane z 5.
    		for(int j=-3 ; j<5 ; j++){
    			//Generate random numbers to alternate the colors of the Bubbles
    			random=Random.Range(1,3);
    			//create red bubble
    			if(random==1){
    				//instantiate with correct color and increase column  
    				tempBubble1 = (Rigidbody)Instantiate(redBubble1, new Vector3(transform.position.x+j*1.5f,i+2,5) ,Quaternion.identity);
    				//set to child to move later
    				tempBubble1.transform.parent=transform;
    				//add logic to get the positions stored in the prefab
    				PrefabController tempBall;
    				tempBall=null;
    				tempBall=(PrefabController)tempBubble1.gameObject.GetComponent(typeof(PrefabController));
    				tempBall.indexX=j;
    				tempBall.indexY=i;
    			}
    			else if(random==2){
    				//*same structure as red*
    				tempBubble1 = (Rigidbody)Instantiate(blueBubble1, new Vector3(transform.position.x+j*1.5f,i+2,5) ,Quaternion.identity);
    				tempBubble1.transform.parent=transform;
    				PrefabController tempBall2;
    				tempBall2=null;
    				tempBall2=(PrefabController)tempBubble1.gameObject.GetComponent(typeof(PrefabController));
    				tempBall2.indexX=j;
    				tempBall2.indexY=i;
    			}
    		}
		}
		//get number of objects of both colors
		blueObjects = GameObject.FindGameObjectsWithTag("Blue").Length;
		redObjects= GameObject.FindGameObjectsWithTag("Red").Length;
	}
	
	
	void Update () {
		//get the time in int
		nowTime = (int)(Time.time-startTime);
		BubbleController1 player;
		player=null ;
		player=(BubbleController1)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(BubbleController1));
		
		//every 60 seconds its moved down by 1 unit 
		if(nowTime%60==0){
			transform.Translate(Vector3.down * 1 * Time.deltaTime);
		}
		
		
		//if the whole grid reaches a specific y position -7.5 game over
		if(transform.position.y <= -7.5f ){
			player.saveScore();
			Application.LoadLevel(0);
		}
	}
	
}
