// The level's particles: the click particle put where a choice lands, and the celebration when everything is done.
using UnityEngine;

public class ShowParticles : MonoBehaviour
{
	public GameObject clickParticle;//hidden again by its ParicalActive after a second
	public GameObject celebration;
	static ShowParticles particles;//the current level's particles

	void Awake()
	{
		particles = this;
	}

	/// <summary>
	/// Moves the click particle to position and restarts it.
	/// </summary>
	public static void ClickCall(Vector3 position)
	{
		GameObject click = particles.clickParticle;
		click.transform.position = new Vector3(position.x, position.y, click.transform.position.z);
		click.SetActive(false);
		click.SetActive(true);
	}

	public static void Celebration()
	{
		particles.celebration.SetActive(true);
	}
}
