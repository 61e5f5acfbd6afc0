/*
 * Fires coloured bubbles from this object's position. Holding space charges a launch force;
 * releasing it spawns a bubble prefab of the chosen colour and pushes it along the object's local
 * up axis. The colour is a number from 1 to 4 (1 red, 2 green, 3 blue, 4 yellow), drawn in
 * GenerateColor and drawn again after each shot. Before firing, Update checks the static colour
 * counts kept by BubblesController3, so a colour with no bubbles left is normally not fired and
 * the release only draws a new colour. The charge returns to its base value on every frame that
 * space is not held.
 */
using System;
using UnityEngine;

[Serializable]
public class BubbleShootingController3 : MonoBehaviour
{
	/// <summary>
	/// Prefabs cloned when firing. Update picks one by the 1 red, 2 green, 3 blue, 4 yellow
	/// mapping.
	/// </summary>
	public Rigidbody redBubble;

	public Rigidbody yellowBubble;

	public Rigidbody greenBubble;

	public Rigidbody blueBubble;

	/// <summary>
	/// Colour of the next shot. GenerateColor sets it from the integer overload of Random.Range, so
	/// it holds a whole number and the exact == tests in Update match. It is static, so every
	/// instance shares one value.
	/// </summary>
	[NonSerialized]
	public static float random;

	/// <summary>
	/// Launch charge. It starts at 2.5, grows by 1 per second while space is held, and is
	/// multiplied by 600 when the bubble is pushed.
	/// </summary>
	private float amountOfForce;

	public BubbleShootingController3()
	{
	}

	/// <summary>
	/// Sets the base charge and draws the first colour, so a colour is ready before the first
	/// release.
	/// </summary>
	public virtual void Start()
	{
		amountOfForce = 2.5f;
		GenerateColor();
	}

	public virtual void GenerateColor()
	{
		// With int arguments, Random.Range excludes the upper bound, so the result is 1, 2, 3 or
		// 4. It can repeat the last colour or pick one that is gone from the board; Update answers
		// the latter by skipping the shot.
		random = UnityEngine.Random.Range(1, 5);
	}

	public virtual void Update()
	{
		if (Input.GetKey("space"))
		{
			// Example: holding space for 2 seconds raises the charge from 2.5 to 4.5, which
			// becomes a push of 4.5 × 600 = 2700 on release.
			amountOfForce += Time.deltaTime * 1;
		}
		else if (Input.GetKeyUp("space"))
		{
			Rigidbody rigidbody = null;
			Rigidbody rigidbody2 = null;
			Rigidbody rigidbody3 = null;
			Rigidbody rigidbody4 = null;
			// All four colours are still on the board, so whatever colour was drawn is fired.
			if (BubblesController3.blueObjects != 0 && BubblesController3.redObjects != 0 && BubblesController3.greenObjects != 0 && BubblesController3.yellowObjects != 0)
			{
				if (random == 1)
				{
					rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
					// AddRelativeForce pushes along the new bubble's own up axis. The bubble takes
					// this object's rotation, so the shot direction follows how this object is
					// turned.
					rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				}
				else if (random == 2)
				{
					rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, transform.position, transform.rotation);
					rigidbody2.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				}
				else if (random == 3)
				{
					rigidbody3 = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, transform.position, transform.rotation);
					rigidbody3.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				}
				else if (random == 4)
				{
					rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
					rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				}
				// A fresh colour is drawn after the shot so the next release uses it.
				GenerateColor();
			}
			else if (BubblesController3.redObjects == 0 && BubblesController3.greenObjects == 0 && BubblesController3.yellowObjects == 0)
			{
				rigidbody3 = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, transform.position, transform.rotation);
				rigidbody3.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				GenerateColor();
			}
			else if (BubblesController3.blueObjects == 0 && BubblesController3.greenObjects == 0 && BubblesController3.yellowObjects == 0)
			{
				rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
				rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				GenerateColor();
			}
			else if (BubblesController3.redObjects == 0 && BubblesController3.blueObjects == 0 && BubblesController3.yellowObjects == 0)
			{
				rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, transform.position, transform.rotation);
				rigidbody2.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				GenerateColor();
			}
			else if (BubblesController3.redObjects == 0 && BubblesController3.blueObjects == 0 && BubblesController3.greenObjects == 0)
			{
				rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
				rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
				GenerateColor();
			}
			else if (BubblesController3.redObjects == 0 && BubblesController3.greenObjects == 0)
			{
				if (random == 1 || random == 2)
				{
					GenerateColor();
				}
				else if (random == 3)
				{
					rigidbody3 = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, transform.position, transform.rotation);
					rigidbody3.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 4)
				{
					rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
					rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.blueObjects == 0 && BubblesController3.greenObjects == 0)
			{
				if (random == 3 || random == 2)
				{
					GenerateColor();
				}
				else if (random == 1)
				{
					rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
					rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 4)
				{
					rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
					rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.redObjects == 0 && BubblesController3.blueObjects == 0)
			{
				if (random == 1 || random == 3)
				{
					GenerateColor();
				}
				else if (random == 2)
				{
					rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, transform.position, transform.rotation);
					rigidbody2.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 4)
				{
					rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
					rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.blueObjects == 0 && BubblesController3.yellowObjects == 0)
			{
				if (random == 3 || random == 4)
				{
					GenerateColor();
				}
				else if (random == 1)
				{
					rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
					rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 2)
				{
					rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, transform.position, transform.rotation);
					rigidbody2.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.greenObjects == 0 && BubblesController3.yellowObjects == 0)
			{
				if (random == 2 || random == 4)
				{
					GenerateColor();
				}
				else if (random == 1)
				{
					rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
					rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 3)
				{
					rigidbody3 = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, transform.position, transform.rotation);
					rigidbody3.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.redObjects == 0)
			{
				// Handles red alone missing and, through the yellow test, red and yellow both
				// missing. Drawing red, or drawing yellow when yellow is gone, skips the shot.
				if (random == 1 || (random == 4 && BubblesController3.yellowObjects == 0))
				{
					GenerateColor();
				}
				else if (random == 2)
				{
					rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, transform.position, transform.rotation);
					rigidbody2.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 3)
				{
					rigidbody3 = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, transform.position, transform.rotation);
					rigidbody3.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 4)
				{
					rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
					rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.greenObjects == 0)
			{
				if (random == 2)
				{
					GenerateColor();
				}
				else if (random == 1)
				{
					rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
					rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 3)
				{
					rigidbody3 = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, transform.position, transform.rotation);
					rigidbody3.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 4)
				{
					rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
					rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.blueObjects == 0)
			{
				if (random == 3)
				{
					GenerateColor();
				}
				else if (random == 1)
				{
					rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
					rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 2)
				{
					rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, transform.position, transform.rotation);
					rigidbody2.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 4)
				{
					rigidbody4 = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, transform.position, transform.rotation);
					rigidbody4.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			else if (BubblesController3.yellowObjects == 0)
			{
				if (random == 4)
				{
					GenerateColor();
				}
				else if (random == 1)
				{
					rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, transform.position, transform.rotation);
					rigidbody.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 2)
				{
					rigidbody2 = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, transform.position, transform.rotation);
					rigidbody2.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
				else if (random == 3)
				{
					rigidbody3 = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, transform.position, transform.rotation);
					rigidbody3.AddRelativeForce(Vector3.up * amountOfForce * (float)600);
					GenerateColor();
				}
			}
			// After any release, whether it fired or not, the charge returns to base so the next
			// press starts from 2.5.
			amountOfForce = 2.5f;
		}
		else
		{
			// Space is neither held nor just released, so the charge stays at base and never
			// carries over between presses.
			amountOfForce = 2.5f;
		}
	}

	public virtual void Main()
	{
	}
}
