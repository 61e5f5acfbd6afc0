using UnityEngine;

/// <summary>
/// Holds a bubble's grid column and row and greys it out at the bottom line.
/// </summary>
[System.Serializable]
public class PrefabController : MonoBehaviour
{
	/// <summary>
	/// Column from -5 to 6, set when the grid is built.
	/// </summary>
	public int indexX;
	
	public int indexY;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Check if bubbles hit the "bottom"
		if (this.transform.position.y <= -5)
			// Death sentence, Bubbles are black after they hit the "bottom" line
			this.gameObject.renderer.material.color = Color.black;
	}
}
