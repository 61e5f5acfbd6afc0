using System;
using UnityEngine;

[Serializable]
public class GreenBubbleController3 : MonoBehaviour
{
	public GreenBubbleController3()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// The shot hits a same-coloured bubble: matching bubbles near the struck one fall and score
	/// points. Hitting a different colour destroys the shot and costs one life. Hitting a B-tagged
	/// object destroys the shot with no penalty.
	/// A same-coloured bubble already falling has gravity on, so hitting it does nothing.
	/// </summary>
	public virtual void OnCollisionEnter(Collision collisionObject)
	{
		if (collisionObject.gameObject.tag == "Green" && !collisionObject.rigidbody.useGravity)
		{
			Vector3 position = collisionObject.transform.position;
			// The overlap is collected before the struck bubble is moved. The struck bubble itself
			// is in the result, so it is also scored and counted below.
			Collider[] hitColliders = Physics.OverlapSphere(position, 1f);
			PrefabController prefabController = null;
			prefabController = (PrefabController)collisionObject.gameObject.GetComponent(typeof(PrefabController));
			collisionObject.rigidbody.isKinematic = false;
			collisionObject.rigidbody.useGravity = true;
			Vector3 position2 = collisionObject.transform.position;
			// Moving the bubble from the grid plane at z = 5 to z = 3 takes it out of line with
			// the remaining rows as it falls. Its tag is unchanged.
			position2.z = 3;
			collisionObject.transform.position = position2;
			collisionObject.gameObject.renderer.material.color = Color.gray;
			UnityEngine.Object.Destroy(gameObject);
			foreach (Collider collider in hitColliders)
			{
				if (collider.gameObject.tag == "Green")
				{
					collider.rigidbody.isKinematic = false;
					collider.rigidbody.useGravity = true;
					Vector3 position3 = collider.transform.position;
					position3.z = 3;
					collider.transform.position = position3;
					collider.gameObject.renderer.material.color = Color.gray;
					// Each matching bubble in range adds 10 points and lowers the green count by
					// one.
					BubbleController3.score += 10;
					BubblesController3.greenObjects--;
				}
			}
		}
		else if (collisionObject.gameObject.tag == "Yellow" || collisionObject.gameObject.tag == "Blue" || collisionObject.gameObject.tag == "Red")
		{
			UnityEngine.Object.Destroy(gameObject);
			BubbleController3.lives--;
		}
		else if (collisionObject.gameObject.tag == "BRed" || collisionObject.gameObject.tag == "BBlue" || collisionObject.gameObject.tag == "BGreen" || collisionObject.gameObject.tag == "BYellow")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	/// <summary>
	/// Removes the shot once it leaves every camera's view.
	/// </summary>
	public virtual void OnBecameInvisible()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
