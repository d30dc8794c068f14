/*
 * Spawns four copies of the sensor prefab in a 2x2 grid, then each frame sets the UI text to say
 * whether every copy's CheckForCloudCover reports something above it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakeSensors : MonoBehaviour {
	public GameObject sensor;
	CheckForCloudCover[] sensors;
	public Text all_sensors_good;
	// Use this for initialization
	void Start () {
		sensors = new CheckForCloudCover[4];
		for (int i = 0; i < 2; i++) {
			for(int j = 0; j<2;j++)
			{
				Vector3 disp = new Vector3(i*8, 0, j*8);
				GameObject one_sense = (GameObject)Instantiate(sensor, disp, this.transform.rotation);
				// The slot index is j*2+i, so i=1, j=0 fills slot 1, placed at world position (8,
				// 0, 0).
				sensors[j*2+i] = one_sense.GetComponent<CheckForCloudCover>();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		bool good = true;
		for (int i = 0; i < 4; i++)
		{
			if (!sensors[i].covered)
			{
				good = false;
			}
		}
		if (good)
		{
			all_sensors_good.text = "All sensors covered. Good job!";
		}
		else
		{
			all_sensors_good.text = "Some sensors uncovered. Move those clouds!";
		}
	}
}
