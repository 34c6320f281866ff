/*
 * Counts frames over each second of real time and draws the last count in the top-left corner. F1
 * toggles the label.
 */
using UnityEngine;

public class FpsCounter : MonoBehaviour
{
	private int frame;

	private double frameStartTime;

	private float fps;

	private bool bShow;

	private void Start()
	{
		this.frameStartTime = Time.realtimeSinceStartup;
		this.bShow = true;
	}

	private void Update()
	{
		this.frame++;
		// Real time ignores timeScale, so counting goes on while the game is paused.
		if (Time.realtimeSinceStartup - this.frameStartTime > 1.0)
		{
			// The stored value is the frames counted in just over one second.
			this.fps = this.frame;
			this.frame = 0;
			this.frameStartTime = Time.realtimeSinceStartup;
		}
		if (Input.GetKeyDown(KeyCode.F1))
		{
			if (this.bShow)
			{
				this.bShow = false;
			}
			else
			{
				this.bShow = true;
			}
		}
	}

	private void OnGUI()
	{
		if (this.bShow)
		{
			GUI.Label(new Rect(0f, 0f, 200f, 20f), "FPS : " + this.fps.ToString("f2"));
		}
	}
}
