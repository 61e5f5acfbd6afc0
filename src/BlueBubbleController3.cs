/*
 * Handles a level 3 shot bubble hitting something. A hit on a Blue bubble that is not yet falling
 * drops it and the Blue colliders near it, greys them and scores each one. A hit on any other
 * plain colour destroys the shot and costs a life. A dark tag only destroys the shot. Score and
 * counts are statics on BubbleController3 and BubblesController3.
 */
using UnityEngine;

[System.Serializable]
public class BlueBubbleController3 : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnCollisionEnter (Collision collisionObject)
	{
		// Colour check if Object matches
		if (collisionObject.gameObject.tag == "Blue" && !collisionObject.rigidbody.useGravity)
		{
			// The sphere is centred on the hit bubble, so its own collider is in the results and
			// the loop below counts it along with its neighbours.
			var objectPos = collisionObject.transform.position;
			// Add stop to other Bubbles
			var hitColliders = Physics.OverlapSphere(objectPos, 1.0f);
			
			PrefabController prefabController2 = null;
			prefabController2 = (PrefabController)collisionObject.gameObject.GetComponent(typeof(PrefabController));
			
			collisionObject.rigidbody.isKinematic = false;
			collisionObject.rigidbody.useGravity = true;
			collisionObject.transform.position = new Vector3(collisionObject.transform.position.x, collisionObject.transform.position.y, 3);
			collisionObject.gameObject.renderer.material.color = Color.gray;
			// Destroy is deferred to the end of the frame, so the loop below still runs after the
			// shot is marked for removal.
			Destroy(this.gameObject);
			var x = 0;
			// Only the tag is tested, so a Blue bubble in range that is already falling also adds
			// 10 and lowers the count again.
			while (x < hitColliders.Length)
			{
				if (hitColliders[x].gameObject.tag == "Blue")
				{
					hitColliders[x].rigidbody.isKinematic = false;
					hitColliders[x].rigidbody.useGravity = true;
					hitColliders[x].transform.position = new Vector3(hitColliders[x].transform.position.x, hitColliders[x].transform.position.y, 3);
					hitColliders[x].gameObject.renderer.material.color = Color.gray;
					BubbleController3.score += 10;
					BubblesController3.blueObjects--;
				}
				x++;
			}
		}
		else if (collisionObject.gameObject.tag == "Yellow" || collisionObject.gameObject.tag == "Green" || collisionObject.gameObject.tag == "Red")
		{
			Destroy(this.gameObject);
			BubbleController3.lives--;
		}
		// Remove Dark Bubbles hit
		else if (collisionObject.gameObject.tag == "BRed" || collisionObject.gameObject.tag == "BBlue" || collisionObject.gameObject.tag == "BGreen" || collisionObject.gameObject.tag == "BYellow")
			Destroy(this.gameObject);
	}
	// Destroy bubble when it goes off screen
	
	public virtual void OnBecameInvisible ()
	{
		Destroy(this.gameObject);
	}
}
