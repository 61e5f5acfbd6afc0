using UnityEngine;

public class ArrowController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Vertical axis turns the aimer at up to 100 degrees per second about z.
		transform.Rotate(Vector3.forward * 100 * Time.deltaTime * Input.GetAxis("Vertical"));
	}
}
