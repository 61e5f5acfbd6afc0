/*
 * Level 1 version of the blue-shot handler, reporting to BubbleController1 and BubblesController1.
 * A hit on a held blue bubble drops it and every blue within radius 1. A red hit costs a life,
 * BRed or BBlue just remove the shot, and off-screen shots are destroyed.
 */
using UnityEngine;

public class BlueBubbleController1 : MonoBehaviour {

	public bool pass ;
	public bool pass2 ;
	public bool pass3 ;
	public bool pass4 ;
	// Use this for initialization
	void  Start (){
		pass = false;
		pass2 = false;
		pass3 = false;
		pass4 = false;
	}
	
	// Update is called once per frame
	void  Update (){
	
	}
	
	void  OnCollisionEnter ( Collision collisionObject  ){
		if(collisionObject.gameObject.tag=="Blue" && !collisionObject.rigidbody.useGravity){
			var position = collisionObject.transform.position;
			Collider[] bubblesNearby =Physics.OverlapSphere(position,1);
			PrefabController tempBubble=null;
			tempBubble=(PrefabController)collisionObject.gameObject.GetComponent(typeof(PrefabController));
			collisionObject.rigidbody.isKinematic=false;
			collisionObject.rigidbody.useGravity=true;
			Vector3 hitPosition = collisionObject.transform.position;
			// Moves the bubble to depth 3, off the z 5 plane where BubblesController1 builds the
			// grid.
			hitPosition.z= 3;
			collisionObject.transform.position = hitPosition;
			collisionObject.gameObject.renderer.material.color=Color.gray;
			
			// Unity carries out Destroy at the end of the frame, so the neighbour loop below still
			// runs.
			Destroy(gameObject);
			
			foreach (Collider hitCol in bubblesNearby){
				if(hitCol.gameObject.tag=="Blue"){
					hitCol.rigidbody.isKinematic=false;
					hitCol.rigidbody.useGravity=true;
					Vector3 colPosition = hitCol.transform.position;
					colPosition.z= 3;
					hitCol.transform.position = colPosition;
					hitCol.gameObject.renderer.material.color=Color.gray;
					
					BubbleController1.score+=10;
					BubblesController1.blueObjects--;
				}
			}
		}
		else if(collisionObject.gameObject.tag=="Red"){
			Destroy(gameObject);
			BubbleController1.lives--;
		}
		else if(collisionObject.gameObject.tag=="BRed" || collisionObject.gameObject.tag=="BBlue"){
			Destroy(gameObject);
		}
	}
	
	void OnBecameInvisible() {
		Destroy(gameObject);
	}
}
