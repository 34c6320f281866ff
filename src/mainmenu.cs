/*
 * Handles the main menu buttons: two of them load scene 1 and two open store pages, while a fill
 * image grows each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainmenu : MonoBehaviour 
{
	public Image fillimage;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Adds one third per second, so the fill becomes full after about three seconds.
		fillimage.fillAmount += (0.33333334f * Time.deltaTime);
	}

	public void b_play()
	{
		AdsManager.Instance.ShowBannerAtTop ();
		AdsManager.Instance.ShowInterstitial ();
		SceneManager.LoadScene (1);
	}

	public void b_help()
	{
		SceneManager.LoadScene (1);
	}

	public void b_like()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}

	public void b_more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}



}
