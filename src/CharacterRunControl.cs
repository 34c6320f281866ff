/*
 * Plays the run animation on one character while a UI pointer is held on this object, and switches
 * it to walk on release. The static levls_scene.lvl_btn, read on every press and release, picks
 * which of the three assigned characters reacts. The pressing flag tracks whether a hold is
 * active.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CharacterRunControl : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	internal float input;
	public bool pressing;
	public GameObject character1; //black
	public GameObject character2; //gold
	public GameObject character3; //pink



	/// <summary>
	/// If lvl_btn is anything other than 1, 2 or 3, no animation plays and pressing stays as it
	/// was.
	/// </summary>
	public void OnPointerDown (PointerEventData eventData)
	{
		if (levls_scene.lvl_btn == 1) {
			character1.GetComponent<Animation>().Play("run");
			pressing = true;
		}

		if (levls_scene.lvl_btn == 2) {
			character2.GetComponent<Animation>().Play("run");
			pressing = true;
		}

		if (levls_scene.lvl_btn == 3) {
			character3.GetComponent<Animation>().Play("run");
			pressing = true;
		}

	}

	/// <summary>
	/// Release affects the character chosen by lvl_btn at that moment, so it matches the press only
	/// if lvl_btn has not changed since.
	/// </summary>
	public void OnPointerUp (PointerEventData eventData)
	{
		if (levls_scene.lvl_btn == 1) {
			character1.GetComponent<Animation>().Stop("run");
			character1.GetComponent<Animation>().Play("walk");
			pressing = false;
		}

		if (levls_scene.lvl_btn == 2) {
			character2.GetComponent<Animation>().Stop("run");
			character2.GetComponent<Animation>().Play("walk");
			pressing = false;
		}

		if (levls_scene.lvl_btn == 3) {
			character3.GetComponent<Animation>().Stop("run");
			character3.GetComponent<Animation>().Play("walk");
			pressing = false;
		}


	}



}
