/*
 * Completes the level through LevelManager each time this object is enabled.
 */
using UnityEngine;

public class leveCOmp : MonoBehaviour
{
	public LevelManager lvl;

	private void Start()
	{
	}

	private void OnEnable()
	{
		this.lvl.levelComplete(null);
	}

	private void Update()
	{
	}
}
