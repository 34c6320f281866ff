using UnityEngine;
using UnityEngine.UI;


public class win_fail_collisions : MonoBehaviour 
{
	public GameObject game_win_Panel;
	public GameObject game_over_Panel;
	public GameObject rcc_Canvas1; // panel of touch 
	public Text Coin_text; //showing coins count
	public static int Coins_count; //coins counting in 
	public Text Timer_text; //timer showing
	public static float Timer_left; //timer left seconds
	public static int lvl_compl; //level completed count
	public static int over_colid_count =1;

	//TIME
	public float minute;
	public float second;

	//SOUND
	public AudioClip coin1_sound;
	public AudioClip coin5_sound;
	public AudioSource audiosource;

	public bool time_over;


	// Use this for initialization
	void Start () 
	{
		// Restores normal time after a previous time-over froze it.
		Time.timeScale = 1;

	}
	// Update is called once per frame
	void Update () 
	{
		//TIMER
		Timer_left -= Time.deltaTime;
		Coin_text.text = string.Empty + Coins_count.ToString();
		minute = Mathf.Floor (Timer_left/60);
		// Example: 75.4 seconds gives minute 1 and second 15.4, shown as 1:15.
		second = Timer_left%60;
		Timer_text.text = minute.ToString ("0")+":"+Mathf.Floor (second).ToString("00");
		if (Timer_left <= 20) {
			Timer_text.GetComponent<Animator>().enabled = true;
			Timer_text.color = Color.red;
		}
		//TIMER---------------------


		//TIME OVER FAIL
		// Only while time still runs: Update goes on at timeScale 0 and would set time_over again.
		if (Timer_left <=0f && Time.timeScale > 0f) {
			time_over = true;
			Time.timeScale = 0f;
			game_over_Panel.SetActive (true);

		}
		//TIME--------------


	}

	public void time_over_ads()
	{
		if (time_over) {
			AdsManager.Instance.ShowStartApp ();
			// Clearing the flag lets the advert show only once per time-over.
			time_over = false;
			print ("time_over");
		}
	}




	//COLLISIONS AREA
	// win fail collisions
	void OnTriggerEnter(Collider over_colid)
	{
		//GAME FAIL LEVEL 
		if (over_colid.gameObject.tag == "over") 
		{
			over_colid_count++;
			// over_colid_count starts at 1, so the first fail makes it 2 and shows the StartApp
			// advert, then the two advert calls alternate.
			if (over_colid_count % 2 == 0) {
				AdsManager.Instance.ShowStartApp ();
			} else {
				AdsManager.Instance.ShowHeyzappadd ();
			}

			game_over_Panel.SetActive (true);
			rcc_Canvas1.SetActive (false);
			print ("GAME OVER");

		}
		//GAME FAIL LEVEL

		//GAME WIN LEVELS
		if (over_colid.gameObject.tag == "win1") //WIN PANEL OF LEVEL 1
		{
			AdsManager.Instance.ShowUnityAdd(); 
			lvl_compl = Mathf.Max (lvl_compl, 1);
			game_win_Panel.SetActive (true);
			rcc_Canvas1.SetActive (false);
			print ("GAME WIN");

		}

		if (over_colid.gameObject.tag == "win2") //WIN PANEL OF LEVEL 2
		{
			AdsManager.Instance.ShowUnityAdd(); 
			lvl_compl = Mathf.Max (lvl_compl, 2);
			game_win_Panel.SetActive (true);
			rcc_Canvas1.SetActive (false);
			print ("GAME WIN");

		}

		if (over_colid.gameObject.tag == "win3")  //WIN PANEL OF LEVEL 3
		{
			AdsManager.Instance.ShowUnityAdd(); 
			lvl_compl = 3;
			game_win_Panel.SetActive (true);
			rcc_Canvas1.SetActive (false);
			print ("GAME WIN");

		}
	//GAME WIN 
		//COLLISIONS AREA	



		//GOLD COINS COLLISIONS
		if(over_colid.gameObject.CompareTag("coin1"))
		{
			audiosource.PlayOneShot (coin1_sound);
			Coins_count++;
			Coin_text.text="  "+Coins_count.ToString();
			over_colid.gameObject.SetActive (false);
			print("coin");
		}

		if (over_colid.gameObject.CompareTag("coin5"))
		{
			audiosource.PlayOneShot (coin5_sound);
			Coins_count=Coins_count+5;
			Coin_text.text="  "+Coins_count.ToString();
			over_colid.gameObject.SetActive (false);
			print("coin5");
		}
		//GOLD COINS AREA

	}


}
