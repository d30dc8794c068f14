using UnityEngine;

/// <summary>
/// Counts as covered when any collider lies within 1000 units straight above, not only clouds.
/// </summary>
public class CheckForCloudCover : MonoBehaviour {
	private Renderer r;
	public bool covered;

	// Use this for initialization
	void Start () {
		r = GetComponent<Renderer> ();
		covered = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Check if I'm covered
		if (Physics.Raycast (this.transform.position, Vector3.up, 1000)) {
			r.material.color = Color.blue;
			covered = true;
		} else {
			// If I'm not covered, I'm red
			r.material.color = Color.red;
			covered = false;
		}
	}
}
