/*
 * Handles a green shot bubble hitting something. A hit on a Green bubble that is not yet falling
 * drops and greys it and the Green colliders within one unit, scoring each. A hit on Blue or Red
 * destroys the shot and costs a life. The listed dark tags only destroy the shot.
 */
using UnityEngine;

[System.Serializable]
public class GreenBubbleController : MonoBehaviour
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
		if (collisionObject.gameObject.tag == "Green" && !collisionObject.rigidbody.useGravity)
		{
			// The sphere is centred on the hit bubble, so that bubble is among the results. The
			// loop counts it with its Green neighbours, each adding 10 to BubbleController.score
			// and lowering greenObjects.
			var objectPos = collisionObject.transform.position;
			// Add stop to other Bubbles
			var hitColliders = Physics.OverlapSphere(objectPos, 1.0f);
			
			PrefabController prefabController2 = null;
			prefabController2 = (PrefabController)collisionObject.gameObject.GetComponent(typeof(PrefabController));
			
			collisionObject.rigidbody.isKinematic = false;
			collisionObject.rigidbody.useGravity = true;
			collisionObject.transform.position = new Vector3(collisionObject.transform.position.x, collisionObject.transform.position.y, 3);
			collisionObject.gameObject.renderer.material.color = Color.gray;
			Destroy(this.gameObject);
			var x = 0;
			while (x < hitColliders.Length)
			{
				if (hitColliders[x].gameObject.tag == "Green")
				{
					hitColliders[x].rigidbody.isKinematic = false;
					hitColliders[x].rigidbody.useGravity = true;
					hitColliders[x].transform.position = new Vector3(hitColliders[x].transform.position.x, hitColliders[x].transform.position.y, 3);
					hitColliders[x].gameObject.renderer.material.color = Color.gray;
					BubbleController.score += 10;
					BubblesController.greenObjects--;
				}
				x++;
			}
		}
		else if (collisionObject.gameObject.tag == "Blue" || collisionObject.gameObject.tag == "Red")
		{
			// Yellow is not a penalty tag here, and BYellow is not in the dark list, so a hit on
			// either one leaves the shot in play.
			Destroy(this.gameObject);
			BubbleController.lives--;
		}
		// Remove Dark Bubbles hit
		else if (collisionObject.gameObject.tag == "BRed" || collisionObject.gameObject.tag == "BBlue" || collisionObject.gameObject.tag == "BGreen")
			Destroy(this.gameObject);
	}
	// Destroy bubble when it goes off screen
	
	public virtual void OnBecameInvisible ()
	{
		Destroy(this.gameObject);
	}
}
