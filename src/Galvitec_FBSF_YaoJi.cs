/*
 * Drives one click in the stepped procedure kept by Galvitec_FBSF_MainManage on fbsf. While its
 * step reads 6, this object is highlighted and clickable. A click plays an animation, and after a
 * fixed wait it advances the step, restores the colliders, shows the next hint and restarts the
 * music.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_YaoJi : MonoBehaviour {

	public GameObject fbsf;
	private int step;
	public GameObject tiShiImage;

	public Text wenXin;
	public GameObject name;

	public AudioClip bg;
	public AudioSource music;

	private void Refresh()
	{
		step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
	}
	
	

	void Update () {
		Refresh ();
		if (step == 6)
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
		if(step == 6)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			// The new clip is assigned while the music is stopped, so the music.Play in Wait
			// starts bg rather than the previous clip.
			music.clip = bg;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator> ().Play ("Galvitec_FBSF_YaoJi_MeiYou");	
			StartCoroutine(Wait());
		}
	}

	IEnumerator Wait()
	{
		// The 2.5 s wait should cover the "Galvitec_FBSF_YaoJi_MeiYou" clip; the step must not
		// advance before it ends.
		yield return new WaitForSeconds (2.5f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive (true);
		wenXin.text = "加入仲辛醇药剂";
		music.Play ();
	}

	void OnMouseOver()
	{
		name.SetActive (true);
	}
	
	void OnMouseExit()
	{
		name.SetActive (false);
	}
}
