using UnityEngine;

/// <summary>
/// Behaviour of a shot red bubble, matching GreenBubbleController but for the Red tag.
/// </summary>
[System.Serializable]
public class RedBubbleController : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnCollisionEnter (Collision /*UnityEngine.Collision*/collisionObject)
	{
		var objectPos = new Vector3 /*UnityEngine.Vector3*/ ();
		Collider /*UnityEngine.Collider*/ [] hitColliders;
		// Colour check if Object matches
		if (collisionObject.gameObject.tag == "Red" /*UnityEngine.GameObject.tag*/ && !collisionObject.rigidbody.useGravity)
		{
			objectPos = collisionObject.transform.position;
			// Add stop to other Bubbles
			hitColliders = Physics.OverlapSphere (objectPos, 1.0f /*1.0*/)/*UnityEngine.Physics.OverlapSphere(objectPos, 1.0)*/;
			
			PrefabController prefabController2 = null;
			prefabController2 = (PrefabController)collisionObject.gameObject.GetComponent (typeof(PrefabController));
			
			// Freed from kinematic control with gravity so it falls; depth 3 lifts it off the grid
			// plane.
			collisionObject.rigidbody /*UnityEngine.GameObject.rigidbody*/.isKinematic = false;
			collisionObject.rigidbody /*UnityEngine.GameObject.rigidbody*/.useGravity = true;
			collisionObject.transform.position = /*position*/new Vector3 (collisionObject.transform.position.x, collisionObject.transform.position.y, 3);
			collisionObject.gameObject.renderer.material.color /*UnityEngine.GameObject.renderer.material.color*/ = /*color*/Color.gray;
			// Removal happens at frame end, so the loop still runs.
			Destroy /*UnityEngine.Object.Destroy*/ (this.gameObject);
			var x = 0;
			var rb = hitColliders;
			var len_rb = rb.Length;
			while (x < len_rb)
			{
				// The hit bubble is among these colliders, so it also earns 10 points and lowers
				// redObjects.
				if (rb [x].gameObject.tag == "Red" /*UnityEngine.GameObject.tag*/)
				{
					rb [x].rigidbody /*UnityEngine.GameObject.rigidbody*/.isKinematic = false;
					rb [x].rigidbody /*UnityEngine.GameObject.rigidbody*/.useGravity = true;
					rb [x].transform.position = /*position*/new Vector3 (rb [x].transform.position.x, rb [x].transform.position.y, 3);
					rb [x].gameObject.renderer.material.color /*UnityEngine.GameObject.renderer.material.color*/ = /*color*/Color.gray;
					BubbleController.score += 10;
					BubblesController.redObjects--;
				}
				x++;
			}
		} 
		else if (collisionObject.gameObject.tag == "Green" /*UnityEngine.GameObject.tag*/ || collisionObject.gameObject.tag == "Blue" /*UnityEngine.GameObject.tag*/)
		{
			Destroy /*UnityEngine.Object.Destroy*/ (this.gameObject);
			// Wrong colour: the shot is removed and one life is lost.
			BubbleController.lives--;
		}
		// Remove Dark Bubbles hit
		else if (collisionObject.gameObject.tag == "BRed" /*UnityEngine.GameObject.tag*/ || collisionObject.gameObject.tag == "BBlue" /*UnityEngine.GameObject.tag*/ || collisionObject.gameObject.tag == "BGreen" /*UnityEngine.GameObject.tag*/)
			Destroy /*UnityEngine.Object.Destroy*/ (this.gameObject);
	}
	// Destroy bubble when it goes off screen
	
	public virtual void OnBecameInvisible ()
	{
		// Shots that leave the view are removed.
		Destroy /*UnityEngine.Object.Destroy*/ (this.gameObject);
	}
}
