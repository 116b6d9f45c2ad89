/*
 * Handles step 1 of Galvitec_FXZ_MainManage, the step that Galvitec_FXZ_UICtrl's CaoZuoButton
 * moves to. At step 1 the object is highlighted. A click plays Galvitec_FXZ_JiaShui, hides the
 * hint, stages bg and closes the colliders. After 5 s, Wait advances to step 2 with the next hint
 * and music.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FXZ_JiaShui : MonoBehaviour {

	public GameObject fxz;
	private int step;
	public Text wenXin;
	public GameObject tiShiImage;
	public AudioClip bg;
	public AudioSource music;

	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}
	
	

	
	
	void Update () {
		Refresh ();
		if (step == 1)
		{
			transform.GetComponent<SpectrumController> ().enabled = true;
			transform.GetComponent<HighlightableObject> ().enabled= true;
		}
		else
		{
			transform.GetComponent<SpectrumController> ().enabled = false;
			transform.GetComponent<HighlightableObject> ().enabled= false;
		}
	}

	void OnMouseDown()
	{
		Refresh ();
		if (step == 1)
		{
			transform.GetComponent<Animator> ().Play ("Galvitec_FXZ_JiaShui");
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			// CloseObjBoxCollider runs before Wait, so the obj colliders are off for the full 5 s
			// and reopen only after StepNext.
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			StartCoroutine(Wait());
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (5f);
		tiShiImage.SetActive (true);
		wenXin.text = "倒入煤样";
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		fxz.GetComponent<Galvitec_FXZ_MainManage>().OpenObjBoxCollider();
		music.Play ();
	}
}
