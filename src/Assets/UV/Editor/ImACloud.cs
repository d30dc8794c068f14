using UnityEngine;

public class ImACloud : MonoBehaviour {
	/// <summary>
	/// Goes false while a Player collider is inside this trigger, so MoveCloud stops pulling it.
	/// </summary>
	public bool can_move = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player")) 
		{
			can_move = false;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag ("Player")) 
		{
			can_move = true;
		}
	}

}
