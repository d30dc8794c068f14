/*
 * Pressing Fire1 grabs a "Cloud"-tagged object hit within MAX_GRAB_DISTANCE. While the button is
 * held, the cloud is pulled toward this object unless its ImACloud can_move flag is false.
 * Releasing the button or letting the cloud drift beyond MAX_GRAB_DISTANCE drops it, and a label
 * shows the current mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveCloud : MonoBehaviour {
	private bool cloud_grab_mode;
	private Transform grabbed_cloud;
	private ImACloud cloud_script;
	public Text l_cloud_grab_mode;
	static float MAX_GRAB_DISTANCE = 10f;
	public static float CLOUD_GRAB_FORCE = 1f;
	// Use this for initialization
	void Start () {
		Screen.lockCursor = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown ("Fire1")) {
			Debug.Log("Foo");
			// Raycast from the camera's/player's location in the direction of the camera/player
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// The ray starts at this object's position but takes its direction from the camera ray
			// through the mouse.
			if (Physics.Raycast (this.transform.position, ray.direction, out hit)
			    && hit.distance < MAX_GRAB_DISTANCE) {
			    Debug.Log("Hit!");
				Debug.Log("Name: " + hit.collider.transform.name);
				Debug.Log("Tag: " + hit.collider.transform.tag);
				if(hit.collider.transform.tag == "Cloud")
				{
					cloud_grab_mode = true;
					grabbed_cloud = hit.collider.transform;
					cloud_script = grabbed_cloud.GetComponent<ImACloud>();

				}
				Debug.Log(cloud_grab_mode);
			} 
		}
		else if(Input.GetButtonUp ("Fire1"))
		{
			cloud_grab_mode = false;
			l_cloud_grab_mode.text = "CloudGrabMode: False";
		}
		if(cloud_grab_mode)
		{
			float dist = Vector3.Distance(grabbed_cloud.transform.position,
			                              this.transform.position);
			Debug.Log("Distance: " + dist.ToString());
			if(dist > MAX_GRAB_DISTANCE)
			{
				cloud_grab_mode = false;
			}
			else if( cloud_script.can_move)
			{
				Vector3 displacement = this.transform.position - grabbed_cloud.transform.position;
				// Scaling by its own length makes the force grow with the square of the distance,
				// so a cloud 3 units away is pulled with 9 times CLOUD_GRAB_FORCE.
				displacement *= displacement.magnitude;
				grabbed_cloud.rigidbody.AddForce(displacement*CLOUD_GRAB_FORCE);
			}
		}
		if(cloud_grab_mode)
		{
			l_cloud_grab_mode.text = "CloudGrabMode: True";
		}
		else
		{
			l_cloud_grab_mode.text = "CloudGrabMode: False";
		}
	}
}
