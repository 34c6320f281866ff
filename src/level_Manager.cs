/*
 * When the gameplay scene starts, shows a top banner ad. It then enables only the level object and
 * camera for the level chosen in levls_scene, and sets the countdown for it. Levels 2 and 3 are
 * set up only when win_fail_collisions.lvl_compl shows enough completed levels.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_Manager : MonoBehaviour
{
	public GameObject Level1;

	public GameObject Level2;

	public GameObject Level3;

	public GameObject cam1;

	public GameObject cam2;

	public GameObject cam3;

	private void Start()
	{
        AdsManager.Instance.ShowBannerAtTop();
        if (levls_scene.lvl_btn == 1)
			{
				this.Level1.SetActive(true);
				this.Level2.SetActive(false);
				this.Level3.SetActive(false);
				// Seconds for the countdown: 180 for levels 1 and 3, and 240 for level 2.
				win_fail_collisions.Timer_left = 180f;
				this.cam1.SetActive(true);
				this.cam2.SetActive(false);
				this.cam3.SetActive(false);
			}
			// If lvl_btn is 2 but lvl_compl is 0, no branch runs, so the scene keeps its own
			// active states and Timer_left keeps its previous value.
			if (win_fail_collisions.lvl_compl >= 1 & levls_scene.lvl_btn == 2)
			{
				this.Level1.SetActive(false);
				this.Level2.SetActive(true);
				this.Level3.SetActive(false);
				win_fail_collisions.Timer_left = 240f;
				this.cam1.SetActive(false);
				this.cam2.SetActive(true);
				this.cam3.SetActive(false);
			}
			if (win_fail_collisions.lvl_compl >= 2 & levls_scene.lvl_btn == 3)
			{
				this.Level1.SetActive(false);
				this.Level2.SetActive(false);
				this.Level3.SetActive(true);
				win_fail_collisions.Timer_left = 180f;
				this.cam1.SetActive(false);
				this.cam2.SetActive(false);
				this.cam3.SetActive(true);
			}
		
	}

	private void Update()
	{
	}
}
