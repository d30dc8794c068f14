/*
 * Tests that rebuild the scene with Build and drive it through Frame, then check the status text
 * and the grab-mode label text.
 */
using UnityEngine;
using Xunit;
using static Program;

public class JobTests {
	/// <summary>
	/// Runs n frames with the player at (4, 5, z) and returns the label text after the last one.
	/// </summary>
	static string Frames(float z, bool fire, int n = 1) {
		for (int i = 0; i < n; i++)
			Frame(4, 5, z, fire);
		return label.text;
	}

	[Fact]
	public void Sensors() {
		Build();
		// Index 4 is the first object created during Start, after the four that Build makes.
		var sensor = GameObject.all[4].GetComponent<Renderer>();
		Frames(3, false, 2);
		Assert.Equal("Some sensors uncovered. Move those clouds!", status.text);
		Assert.Equal(Color.red, sensor.material.color);
		cloud.transform.position = new(4, 5, 4);
		Frames(3, false, 2);
		Assert.Equal("All sensors covered. Good job!", status.text);
		Assert.Equal(Color.blue, sensor.material.color);
	}

	[Fact]
	public void Grab() {
		Build();
		Assert.Equal("CloudGrabMode: True", Frames(3, true));
		Frames(3, true, 5);
		Assert.Equal(9.29f, cloud.transform.position.z, 0.01f);
		Assert.Equal("CloudGrabMode: False", Frames(3, false));
	}

	[Fact]
	public void GrabNeedsReach() {
		Build();
		Assert.Equal("CloudGrabMode: False", Frames(-5, true));
		// Releasing first makes the next held frame count as a new Fire1 press.
		Frames(3, false);
		Frames(3, true);
		Assert.Equal("CloudGrabMode: False", Frames(-10, true));
	}
}
