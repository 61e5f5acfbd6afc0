using UnityEngine;

/// <summary>
/// Builds the starting grid, keeps static per-colour counts for other scripts, and moves the grid
/// down until it reaches the bottom.
/// </summary>
[System.Serializable]
public class BubblesController : MonoBehaviour
{
	public Rigidbody redBubble;
	
	public Rigidbody greenBubble;
	
	public Rigidbody blueBubble;
	
	private Rigidbody tempBubble;
    
	/// <summary>
	/// Whole seconds since startTime; Update uses it to gate the descent.
	/// </summary>
	public int nowTime;
	
	public int startTime;
	
	// Static variables for telling other scripts how many and which colour objects are left
	[System.NonSerialized]
	public static int blueObjects;
	[System.NonSerialized]
	public static int redObjects;
	[System.NonSerialized]
	public static int greenObjects;
	
	/// <summary>
	/// Fills a 12 by 4 grid: x runs from -5 to 6, y from 0 to 3, so 48 bubbles in all.
	/// </summary>
	public virtual void Start ()
	{
		var random = 0;
		
		// Generate random colour objects on our grid
		var y = 0;
		while (y < 4)
		{
			var x = -5;
			while (x < 7)
			{
				// Range(1, 4) with ints excludes the upper bound, so random is 1, 2 or 3 and
				// exactly one branch always runs.
				random = Random.Range(1, 4);
				if (random == 1)
				{
					// Columns are 1.5 units apart around this object's x; rows start at height 2
					// and sit at depth 5. Example: x = -5, y = 0 gives (pos.x - 7.5, 2, 5).
					tempBubble = (Rigidbody)Instantiate(redBubble, new Vector3(this.transform.position.x + x * 1.5f, y + 2, 5), Quaternion.identity);
					// Parenting makes each bubble descend with this object when Update translates
					// it.
					tempBubble.transform.parent = this.transform;
					PrefabController projectileController2 = null;
					projectileController2 = (PrefabController)tempBubble.gameObject.GetComponent(typeof(PrefabController));
					// Assumes every colour prefab carries a PrefabController; without one this
					// line throws.
					projectileController2.indexX = x;
					projectileController2.indexY = y;
				}
				else if (random == 2)
				{
					tempBubble = (Rigidbody)Instantiate(greenBubble, new Vector3(this.transform.position.x + x * 1.5f, y + 2, 5), Quaternion.identity);
					tempBubble.transform.parent = this.transform;
					PrefabController projectileController3 = null;
					projectileController3 = (PrefabController)tempBubble.gameObject.GetComponent(typeof(PrefabController));
					projectileController3.indexX = x;
					projectileController3.indexY = y;
				}
				else if (random == 3)
				{
					tempBubble = (Rigidbody)Instantiate(blueBubble, new Vector3(this.transform.position.x + x * 1.5f, y + 2, 5), Quaternion.identity);
					tempBubble.transform.parent = this.transform;
					PrefabController projectileController4 = null;
					projectileController4 = (PrefabController)tempBubble.gameObject.GetComponent(typeof(PrefabController));
					projectileController4.indexX = x;
					projectileController4.indexY = y;
				}
				x++;
			}
			y++;
		}
		
		// Records how many coloured objects are left
		// The counts come from tags, so they include every object tagged this colour in the scene,
		// not only this grid.
		blueObjects = GameObject.FindGameObjectsWithTag("Blue").Length;
		
		redObjects = GameObject.FindGameObjectsWithTag("Red").Length;
		
		greenObjects = GameObject.FindGameObjectsWithTag("Green").Length;
	}
	
	public virtual void Update ()
	{
		// limit grid down to a certain timeframe
		nowTime = (int)(Time.time - startTime);
		// Needs an object tagged "Player" with a BubbleController, every frame, or this line
		// throws.
		BubbleController bubbleController = (BubbleController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(BubbleController));
		// Moves only while whole elapsed seconds are a multiple of 50, i.e. during seconds 0, 50,
		// 100 and so on, at 1 unit per second.
		if (nowTime % 50 == 0)
		this.transform.Translate(Vector3.down * 1f * Time.deltaTime);
		// Once the grid origin reaches -7.5 or below, the score is saved and scene 0 loads.
		if (this.transform.position.y <= -7.5f)
		{
			// level over! save score and load next level
			bubbleController.saveScore();
			Application.LoadLevel(0);
		}
	}
}
