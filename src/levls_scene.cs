/*
 * Drives the level-select screen. Each frame it unlocks the level 2 and 3 buttons as
 * win_fail_collisions.lvl_compl rises. Its buttons store the chosen level in the static lvl_btn
 * for level_Manager to read in scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levls_scene : MonoBehaviour
{
	public GameObject level2;

	public GameObject level3;

	public GameObject loading_panel;

	public bool test;

	public int test_count;

	/// <summary>
	/// The chosen level number, from 1 to 3. It is static, so it outlives the scene load.
	/// </summary>
	public static int lvl_btn;

	private void Start()
	{
        AdsManager.Instance.ShowBannerAtTop();
        this.loading_panel.SetActive(false);
    }

	private void Update()
	{
		// With test off, the button unlocks once lvl_compl is at least 1. With test on, it unlocks
		// only while lvl_compl is below 1. Nothing here locks a button again.
		if (win_fail_collisions.lvl_compl >= 1 ^ this.test)
		{
			// The lock indicator is expected at child index 1 of the button.
			this.level2.transform.GetChild(1).gameObject.SetActive(false);
			this.level2.GetComponent<Animator>().enabled = true;
			this.level2.GetComponent<Button>().interactable = true;
		}
		if (win_fail_collisions.lvl_compl >= 2 ^ this.test)
		{
			this.level3.transform.GetChild(1).gameObject.SetActive(false);
			this.level3.GetComponent<Animator>().enabled = true;
			this.level3.GetComponent<Button>().interactable = true;
		}
	}

	public void b_one()
	{
		this.loading_panel.SetActive(true);
		SceneManager.LoadScene(2);
		levls_scene.lvl_btn = 1;
	}

	public void b_two()
	{
        AdsManager.Instance.ShowInterstitial();

        SceneManager.LoadScene(2);
        levls_scene.lvl_btn = 2;
	}

	public void b_three()
	{
        AdsManager.Instance.ShowInterstitial();

        SceneManager.LoadScene(2);
        levls_scene.lvl_btn = 3;

    }

	public void b_back()
	{
		SceneManager.LoadScene(0);
	}

	public void b_test()
	{
		// Odd press counts turn test on and even counts turn it off, so each press toggles it.
		this.test_count++;
		if (this.test_count % 2 == 1)
		{
			this.test = true;
		}
		else
		{
			this.test = false;
		}
	}
}
