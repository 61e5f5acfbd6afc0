/*
 * Handles a yellow shot bubble hitting something. It pops Yellow bubbles only in pairs: the hit
 * bubble must have another Yellow within 1.2 units. Unlike the other colours it neither greys the
 * bubbles nor lowers a colour count. A hit on another plain colour costs a life, and a dark tag
 * only destroys the shot.
 */
using UnityEngine;

[System.Serializable]
public class YellowBubbleController : MonoBehaviour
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
		if (collisionObject.gameObject.tag == "Yellow")
		{
			// A hit on a Yellow bubble that is already falling adds 0 and leaves the shot in play.
			if (collisionObject.rigidbody.useGravity)
				BubbleController.score += 0;
			else
			{
				
				var objectPos = collisionObject.transform.position;
				// Add stop to other Bubbles
				var hitColliders = Physics.OverlapSphere(objectPos, 1.2f);
				
				// Each other Yellow collider in range drops along with the hit bubble and adds 10,
				// so two such neighbours give 20. With no neighbour, the shot is not destroyed and
				// nothing changes.
				var x = 0;
				while (x < hitColliders.Length)
				{
					// Check if there are other bubbles of same colour
					if (hitColliders[x].gameObject.tag == "Yellow" && hitColliders[x].gameObject != collisionObject.gameObject)
					{
						collisionObject.rigidbody.isKinematic = false;
						collisionObject.rigidbody.useGravity = true;
						collisionObject.transform.position = new Vector3(collisionObject.transform.position.x, collisionObject.transform.position.y, 3);
						
						hitColliders[x].rigidbody.isKinematic = false;
						hitColliders[x].rigidbody.useGravity = true;
						hitColliders[x].transform.position = new Vector3(hitColliders[x].transform.position.x, hitColliders[x].transform.position.y, 3);
						
						Destroy(this.gameObject);
						BubbleController.score += 10;
					}
					x++;
				}
			}
		}
		else if (collisionObject.gameObject.tag == "Blue" || collisionObject.gameObject.tag == "Green" || collisionObject.gameObject.tag == "Red")
		{
			Destroy(this.gameObject);
			BubbleController.lives--;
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
