/*
 * Resolves a fired blue shot in level 2 when it hits something. A held blue bubble makes it and
 * the blues near it fall and score. A green or red bubble costs a life, BRed, BBlue or BGreen
 * objects just remove the shot, and leaving view destroys it.
 */
using UnityEngine;

public class BlueBubbleController : MonoBehaviour {

	//All Lvl2 prefabs
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter( Collision collisionObject  ){
		// A bubble without gravity is still held in the grid; bubbles that are already falling are
		// ignored here.
		if(collisionObject.gameObject.tag=="Blue" && !collisionObject.rigidbody.useGravity){
			var position = collisionObject.transform.position;
			// Collected before anything moves, so the hit bubble itself is in the list: three
			// blues found means +30 score and blueObjects down by 3.
			Collider[] bubblesNearby =Physics.OverlapSphere(position,1);
			PrefabController tempBubble=null;
			tempBubble=(PrefabController)collisionObject.gameObject.GetComponent(typeof(PrefabController));
			collisionObject.rigidbody.isKinematic=false;
			collisionObject.rigidbody.useGravity=true;
			Vector3 hitPosition = collisionObject.transform.position;
			hitPosition.z= 3;
			collisionObject.transform.position = hitPosition;
			collisionObject.gameObject.renderer.material.color=Color.gray;
			
			Destroy(gameObject);
			
			foreach (Collider hitCol in bubblesNearby){
				if(hitCol.gameObject.tag=="Blue"){
					hitCol.rigidbody.isKinematic=false;
					hitCol.rigidbody.useGravity=true;
					Vector3 colPosition = hitCol.transform.position;
					colPosition.z= 3;
					hitCol.transform.position = colPosition;
					hitCol.gameObject.renderer.material.color=Color.gray;
					
					BubbleController.score+=10;
					BubblesController.blueObjects--;
				}
			}
		}
		else if(collisionObject.gameObject.tag=="Green" || collisionObject.gameObject.tag=="Red"){
			Destroy(gameObject);
			BubbleController.lives--;
		}
		else if(collisionObject.gameObject.tag=="BRed" || collisionObject.gameObject.tag=="BBlue" 
		|| collisionObject.gameObject.tag=="BGreen"){
			Destroy(gameObject);
		}
	}
	
	void OnBecameInvisible() {
		Destroy(gameObject);
	}
}
