/*
 * Handles the in-game buttons for pause, resume, restart, main menu, next and camera switch. Pause
 * stops time with a timeScale of zero and swaps rcc_Canvas for the pause panel. Every button that
 * loads a scene sets timeScale back to 1. Camera switching picks its pair of cameras from the
 * level number in levls_scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UI_Script : MonoBehaviour
{
	public GameObject pause_panel;

	public GameObject rcc_Canvas;

	public GameObject character;

	public GameObject cam1;

	public GameObject cam2;

	public GameObject cam3;

	public GameObject hood_cam1;

	public GameObject hood_cam2;

	public GameObject hood_cam3;

	public static int level_Num = 1;
    /// <summary>
    /// This is static and starts at 1. The first pause makes it 2 and shows the Unity ad, the
    /// second shows the interstitial, and so on.
    /// </summary>
    public static int pause_count = 1;

    /// <summary>
    /// Counts camera presses. An odd value shows the level's camN and an even value shows
    /// hood_camN, so the first press, from 1 to 2, switches to the hood view.
    /// </summary>
    private int cam = 1;

	private void Start()
    {
        AdsManager.Instance.ShowBannerAtTop();
        this.pause_panel.SetActive(false);
	}

	private void Update()
	{
	}

	public void b_Pause()
	{
        pause_count++;
        if (pause_count %2 == 0)
        {
            AdsManager.Instance.ShowUnityAdd();
        }
        else
        {
                AdsManager.Instance.ShowInterstitial();
        }

            this.pause_panel.SetActive(true);
		this.rcc_Canvas.SetActive(false);
		Time.timeScale = 0f;
	}

	public void b_Resume()
	{
		this.pause_panel.SetActive(false);
		this.rcc_Canvas.SetActive(true);
		Time.timeScale = 1f;
	}

	public void b_restart()
	{
		// Scene 2 is the scene levls_scene loads for every level, so this replays the current
		// level.
		SceneManager.LoadScene(2);
		Time.timeScale = 1f;
	}

	public void b_main()
	{
		SceneManager.LoadScene(0);
		Time.timeScale = 1f;
	}

	public void b_camera()
	{
		this.cam++;
		// A lvl_btn outside 1 to 3 changes no camera, but cam still counts up.
		if (levls_scene.lvl_btn == 1)
		{
			if (this.cam % 2 == 1)
			{
				this.cam1.SetActive(true);
				this.hood_cam1.SetActive(false);
			}
			else
			{
				this.cam1.SetActive(false);
				this.hood_cam1.SetActive(true);
			}
		}
		if (levls_scene.lvl_btn == 2)
		{
			if (this.cam % 2 == 1)
			{
				this.cam2.SetActive(true);
				this.hood_cam2.SetActive(false);
			}
			else
			{
				this.cam2.SetActive(false);
				this.hood_cam2.SetActive(true);
			}
		}
		if (levls_scene.lvl_btn == 3)
		{
			if (this.cam % 2 == 1)
			{
				this.cam3.SetActive(true);
				this.hood_cam3.SetActive(false);
			}
			else
			{
				this.cam3.SetActive(false);
				this.hood_cam3.SetActive(true);
			}
		}
	}

	public void b_Next()
	{
		SceneManager.LoadScene(1);
		Time.timeScale = 1f;
	}
}
