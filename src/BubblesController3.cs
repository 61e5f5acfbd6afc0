/*
 * Builds the starting board of bubbles under this object, counts each colour into static totals,
 * and lowers the board over time, reloading the first scene when it sinks too far.
 * BubbleShootingController3 reads the four counts to decide which colours may be fired, and the
 * per-colour shot controllers decrement them as matching bubbles drop. The bubbles are parented to
 * this transform, so moving it in Update moves the whole board.
 */
using System;
using UnityEngine;

[Serializable]
public class BubblesController3 : MonoBehaviour
{
	public Rigidbody redBubble;

	public Rigidbody yellowBubble;

	public Rigidbody greenBubble;

	public Rigidbody blueBubble;

	private Rigidbody tempBubble;

	/// <summary>
	/// Whole seconds elapsed since startTime, recomputed every frame.
	/// </summary>
	public int nowTime;

	public int startTime;

	[NonSerialized]
	public static int blueObjects;

	[NonSerialized]
	public static int redObjects;

	[NonSerialized]
	public static int greenObjects;

	[NonSerialized]
	public static int yellowObjects;

	public BubblesController3()
	{
	}

	public virtual void Start()
	{
		int num = default(int);
		// Fills 5 rows (i = 0..4, placed at y = 2..6) by 16 columns (j = -7..8), spaced 1.5 apart
		// along x around this object's x, all at z = 5. That makes 80 bubbles, each a random
		// colour.
		for (int i = 0; i < 5; i++)
		{
			for (int j = -7; j < 9; j++)
			{
				num = UnityEngine.Random.Range(1, 5);
				if (num == 1)
				{
					tempBubble = (Rigidbody)UnityEngine.Object.Instantiate(redBubble, new Vector3(transform.position.x + (float)j * 1.5f, i + 2, 5), Quaternion.identity);
					// Parenting makes the bubble move with the board when Update translates this
					// object.
					tempBubble.transform.parent = transform;
					PrefabController prefabController = null;
					prefabController = (PrefabController)tempBubble.gameObject.GetComponent(typeof(PrefabController));
					prefabController.indexX = j;
					prefabController.indexY = i;
				}
				else if (num == 2)
				{
					tempBubble = (Rigidbody)UnityEngine.Object.Instantiate(greenBubble, new Vector3(transform.position.x + (float)j * 1.5f, i + 2, 5), Quaternion.identity);
					tempBubble.transform.parent = transform;
					PrefabController prefabController2 = null;
					prefabController2 = (PrefabController)tempBubble.gameObject.GetComponent(typeof(PrefabController));
					prefabController2.indexX = j;
					prefabController2.indexY = i;
				}
				else if (num == 3)
				{
					tempBubble = (Rigidbody)UnityEngine.Object.Instantiate(blueBubble, new Vector3(transform.position.x + (float)j * 1.5f, i + 2, 5), Quaternion.identity);
					tempBubble.transform.parent = transform;
					PrefabController prefabController3 = null;
					prefabController3 = (PrefabController)tempBubble.gameObject.GetComponent(typeof(PrefabController));
					prefabController3.indexX = j;
					prefabController3.indexY = i;
				}
				else if (num == 4)
				{
					tempBubble = (Rigidbody)UnityEngine.Object.Instantiate(yellowBubble, new Vector3(transform.position.x + (float)j * 1.5f, i + 2, 5), Quaternion.identity);
					tempBubble.transform.parent = transform;
					PrefabController prefabController4 = null;
					prefabController4 = (PrefabController)tempBubble.gameObject.GetComponent(typeof(PrefabController));
					prefabController4.indexX = j;
					prefabController4.indexY = i;
				}
			}
		}
		// Counted after the loop so the new bubbles are included. FindGameObjectsWithTag counts
		// every active object carrying the tag.
		blueObjects = GameObject.FindGameObjectsWithTag("Blue").Length;
		redObjects = GameObject.FindGameObjectsWithTag("Red").Length;
		greenObjects = GameObject.FindGameObjectsWithTag("Green").Length;
		yellowObjects = GameObject.FindGameObjectsWithTag("Yellow").Length;
	}

	public virtual void Update()
	{
		nowTime = (int)(Time.time - startTime);
		BubbleController3 bubbleController = (BubbleController3)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(BubbleController3));
		// nowTime is truncated, so this holds for the whole second starting at each multiple of 40
		// after startTime (0 to 1, 40 to 41, and so on). The board drops about 1 unit over each
		// such second.
		if (nowTime % 40 == 0)
		{
			transform.Translate(Vector3.down * 1 * Time.deltaTime);
		}
		// The board has sunk to the limit, so the score is saved through the player's component
		// and scene 0 is reloaded.
		if (transform.position.y <= -7.5f)
		{
			bubbleController.saveScore();
			Application.LoadLevel(0);
		}
	}

	public virtual void Main()
	{
	}
}
