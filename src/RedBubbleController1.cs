/*
 * Resolves a fired red shot in level 1. Hitting a held red bubble drops it and the red bubbles
 * around it for points, hitting blue costs a life, and BRed or BBlue only remove the shot.
 */
using UnityEngine;

public class RedBubbleController1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter(Collision collisionObject ){
		if(collisionObject.gameObject.tag=="Red" && !collisionObject.rigidbody.useGravity){
			var position = collisionObject.transform.position;
			// The radius is 1 around the hit bubble, gathered before that bubble moves. Each red
			// collider found, the hit one included, adds 10 to BubbleController1.score and lowers
			// redObjects by one.
			Collider[] nearbyCollider =Physics.OverlapSphere(position,1);
			collisionObject.rigidbody.isKinematic=false;
			collisionObject.rigidbody.useGravity=true;
			Vector3 hitPosition = collisionObject.transform.position;
			hitPosition.z= 3;
			collisionObject.transform.position = hitPosition;
			collisionObject.gameObject.renderer.material.color=Color.gray;
			Destroy(gameObject);
			
			//check for splash neigbors
			foreach (Collider hitCol in nearbyCollider){
				if(hitCol.gameObject.tag=="Red"){
					hitCol.rigidbody.isKinematic=false;
					hitCol.rigidbody.useGravity=true;
					Vector3 colPosition = hitCol.transform.position;
					colPosition.z=3;
					hitCol.transform.position = colPosition;
					hitCol.gameObject.renderer.material.color=Color.gray;
					BubbleController1.score+=10;
					BubblesController1.redObjects--;
				}
			}
		}
		else if(collisionObject.gameObject.tag=="Blue"){
			Destroy(gameObject);
			BubbleController1.lives--;
		}
		else if(collisionObject.gameObject.tag=="BRed" || collisionObject.gameObject.tag=="BBlue"){
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Removes the shot once no camera renders it.
	/// </summary>
	void OnBecameInvisible() {
		Destroy(gameObject);
	}
}
