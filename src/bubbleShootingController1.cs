using UnityEngine;

/// <summary>
/// Level 1 launcher: holds space to charge and fires on release.
/// </summary>
public class BubbleShootingController1 : MonoBehaviour {

	public Rigidbody redBubble;
	public Rigidbody blueBubble;
	private float amountOfForce; 
	
	[System.NonSerialized]
	public static int random; 
	
	
	void Start () {
		//initial force factor
		amountOfForce=2.5f;
		// Range upper bound is exclusive for ints, giving 1 for red or 2 for blue.
		random = Random.Range(1,3);
	}
	
	
	void Update () {
		//force level
		if(Input.GetKey("space") ){
			// Charge grows by 1 per second held, so a 2 second hold gives 4.5, then force 4.5 ×
			// 600 = 2700.
			amountOfForce+=Time.deltaTime*1;
		}
		else if(Input.GetKeyUp("space")){
			
			//making decision
			//red balls and blue balls are there
			if(BubblesController1.blueObjects!=0 && BubblesController1.redObjects!=0){
				//red shooting
				if(random==1){
					Rigidbody red;
					red=null ;
					red = (Rigidbody)Instantiate(redBubble,transform.position,transform.rotation);
					red.AddRelativeForce(Vector3.up*amountOfForce*600);
				}
				//blue shooting
				else if(random==2){
					Rigidbody blue;
					blue=null ;
					blue = (Rigidbody)Instantiate(blueBubble,transform.position,transform.rotation);
					blue.AddRelativeForce(Vector3.up*amountOfForce*600);
				}
			}
			
			//red only
			else if(BubblesController1.blueObjects == 0){
				Rigidbody redNone;
				redNone = (Rigidbody)Instantiate(redBubble,transform.position,transform.rotation);
				redNone.AddRelativeForce(Vector3.up*amountOfForce*600);
			}
			
			//blue only 
			else if(BubblesController1.redObjects == 0){
				Rigidbody blueNone;
				blueNone = (Rigidbody)Instantiate(blueBubble,transform.position,transform.rotation);
				blueNone.AddRelativeForce(Vector3.up*amountOfForce*600);
			}
			
			//reset states of the game
			amountOfForce=2.5f;
			random = Random.Range(1,3);
		}
		else{
			//reset of amout of force
			amountOfForce=2.5f;
		}
	}
}
