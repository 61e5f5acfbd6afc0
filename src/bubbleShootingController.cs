/*
 * Fires level 2 shots from the muzzle with a charge held on the space key. The static random picks
 * the color (1 red, 2 green, 3 blue), and BubbleController reads it to tint the preview bubble.
 * Each launch re-rolls it. The remaining-bubble counts in BubblesController decide whether the
 * chosen color can be used or a substitute is fired.
 */
using UnityEngine;

//Copy of Bubble Shooting Controller for advance level
public class BubbleShootingController : MonoBehaviour {

public Rigidbody redBubble;
public Rigidbody blueBubble;
public Rigidbody greenBubble;
//multiple instantiations can be dif. kind. random value for Bubble decision[red, green, blue]
[System.NonSerialized]
public static float random;

/// <summary>
/// Charge factor for the launch, reset to 2.5 after every release and on every frame that space is
/// not held.
/// </summary>
private float amountOfForce = 0.0f;

void Start () {
	//initial force factor
	amountOfForce=2.5f;
	GenerateColor();
}

public void GenerateColor(){
	// Random.Range with int arguments excludes the maximum, so this yields 1, 2 or 3, stored in a
	// float that still compares exactly with those values.
	random = Random.Range(1, 4);
}

void Update () {
	//force level
	if(Input.GetKey("space") ){
		// Charge grows by one per second held: holding 2 s gives 4.5, launched with 4.5 × 600 =
		// 2700 force along the muzzle's local up.
		amountOfForce+=Time.deltaTime*1;
	}
	else if(Input.GetKeyUp("space")){
		
		//making decision
		//all 3 balls are there
		if(BubblesController.blueObjects!=0 && 
		BubblesController.redObjects!=0 && BubblesController.greenObjects!=0){
			//red shooting
			if(random==1){
				// Reached on the release frame, where GetKey is already false, so the charge built
				// up while holding is used.
				Rigidbody red;
				red=null ;
				red = (Rigidbody)Instantiate(redBubble,transform.position,transform.rotation);
				red.AddRelativeForce(Vector3.up*amountOfForce*600);
				GenerateColor();
			}
			//green shooting
			else if(random==2){
				Rigidbody green;
				green=null ;
				green = (Rigidbody)Instantiate(greenBubble,transform.position,transform.rotation);
				green.AddRelativeForce(Vector3.up*amountOfForce*600);
				GenerateColor();
			}
			//blue shooting
			else if(random==3){
				Rigidbody blue;
				blue=null ;
				blue = (Rigidbody)Instantiate(blueBubble,transform.position,transform.rotation);
				blue.AddRelativeForce(Vector3.up*amountOfForce*600);
				GenerateColor();
			}
		}
		
		//only blue left
		else if(BubblesController.redObjects == 0 && BubblesController.greenObjects == 0){
			// Checked before the one-color-gone branch, so when two counts are zero the remaining
			// color fires whatever random holds.
			Rigidbody blueNone;
			blueNone = (Rigidbody)Instantiate(blueBubble,transform.position,transform.rotation);
			blueNone.AddRelativeForce(Vector3.up*amountOfForce*600);
			GenerateColor();
		}
		
		//only red left 
		else if(BubblesController.blueObjects == 0 && BubblesController.greenObjects == 0){
			Rigidbody redNone;
			redNone= (Rigidbody)Instantiate(redBubble,transform.position,transform.rotation);
			redNone.AddRelativeForce(Vector3.up*amountOfForce*600);
			GenerateColor();
		}
		
		//only green left
		else if(BubblesController.redObjects == 0 && BubblesController.blueObjects == 0){
			Rigidbody greenNone;
			greenNone = (Rigidbody)Instantiate(greenBubble,transform.position,transform.rotation);
			greenNone.AddRelativeForce(Vector3.up*amountOfForce*600);
			GenerateColor();
		}

		//One color gone
		else{
		
			//blue no
			if(BubblesController.blueObjects == 0){
				//re-generate color
				if(random==3){
					// If the gone color is selected on release, nothing is fired and the color is
					// only re-rolled. BubbleController also calls GenerateColor for this case
					// every frame, through the object tagged Muzzle.
					GenerateColor();
				}else if(random==1){
					Rigidbody red2;
					red2= (Rigidbody)Instantiate(redBubble,transform.position,transform.rotation);
					red2.AddRelativeForce(Vector3.up*amountOfForce*600);
					GenerateColor();
				}else if(random==2){
					Rigidbody green2;
					green2 = (Rigidbody)Instantiate(greenBubble,transform.position,transform.rotation);
					green2.AddRelativeForce(Vector3.up*amountOfForce*600);
					GenerateColor();
				}
			}
			
			//red no
			else if(BubblesController.redObjects == 0 ){
				//re-generate color
				if(random==1){
					// Same handling for red (1) being gone.
					GenerateColor();
				}else if(random==2){
					Rigidbody green3;
					green3 = (Rigidbody)Instantiate(greenBubble,transform.position,transform.rotation);
					green3.AddRelativeForce(Vector3.up*amountOfForce*600);
					GenerateColor();
				}else if(random==3){
					Rigidbody blue3;
					blue3 = (Rigidbody)Instantiate(blueBubble,transform.position,transform.rotation);
					blue3.AddRelativeForce(Vector3.up*amountOfForce*600);
					GenerateColor();
				}
			}
			
			//green no
			else if(BubblesController.greenObjects == 0){
				//re-generate	 color
				if(random==2){
					GenerateColor();
				}else if(random==1){
					Rigidbody red4;
					red4 = (Rigidbody)Instantiate(redBubble,transform.position,transform.rotation);
					red4.AddRelativeForce(Vector3.up*amountOfForce*600);
					GenerateColor();
				}else if(random==3){
					Rigidbody blue2;
					blue2 = (Rigidbody)Instantiate(blueBubble,transform.position,transform.rotation);
					blue2.AddRelativeForce(Vector3.up*amountOfForce*600);
					GenerateColor();
				}
			}
		}
		//reset of amout of force
		amountOfForce=2.5f;
	}
	else{
		//reset of amout of force
		amountOfForce=2.5f;
	}
}
}
