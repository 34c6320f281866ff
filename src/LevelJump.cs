/*
 * Loads the named level when any collider enters this trigger.
 */
using UnityEngine;

public class LevelJump : MonoBehaviour
{
	public string levelName;

	private void OnTriggerEnter()
	{
		Application.LoadLevel(this.levelName);
	}
}
