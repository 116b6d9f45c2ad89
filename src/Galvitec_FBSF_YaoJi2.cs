/*
 * Handles the click for step 7 of the sequence tracked by Galvitec_FBSF_MainManage. Highlighting
 * follows the step each frame. A click locks the manager's colliders and plays the animation, and
 * Wait unlocks them, advances to step 8, posts the next hint and restarts the music before
 * switching cameras.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Same pattern as Galvitec_FBSF_YaoJi, but for step 7, and it moves the camera afterwards.
/// </summary>
public class Galvitec_FBSF_YaoJi2 : MonoBehaviour {

	public GameObject fbsf;
	private int step;
	public GameObject tiShiImage;
	
	public Text wenXin;
	public GameObject name;

	public GameObject cam_F;
	public GameObject cam_Fa;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
	}
	
	
	
	void Update () {
		Refresh ();
		if (step == 7)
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
		if(step == 7)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			// Closing the manager's colliders before the coroutine starts keeps them from taking
			// clicks during the 2.5 s wait.
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator> ().Play ("Galvitec_FBSF_YaoJi_ZhongXinChun");	
			StartCoroutine(Wait());
		}
	}
	
	IEnumerator Wait()
	{
		yield return new WaitForSeconds (2.5f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive (true);
		wenXin.text = "开启充气阀门";
		music.Play ();
		// The extra 1 s after the hint appears delays the switch from cam_F to cam_Fa. cam_F is
		// turned off first so that only one of the two is active.
		yield return new WaitForSeconds (1f);
		cam_F.SetActive (false);
		cam_Fa.SetActive (true);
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
