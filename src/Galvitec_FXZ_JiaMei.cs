/*
 * Handles step 2 of Galvitec_FXZ_MainManage, with highlighting on only while the step is 2. A
 * click plays the Galvitec_FXZ_JiaMei animation and closes the colliders. After 5 s, Wait shows
 * the next hint, advances to step 3, reopens the colliders and plays bg.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FXZ_JiaMei : MonoBehaviour {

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
		if (step == 2)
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
		if (step == 2)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			transform.GetComponent<Animator> ().Play ("Galvitec_FXZ_JiaMei");
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			StartCoroutine (Wait ());
		}
	}

	IEnumerator Wait()
	{
		// For these 5 s the objects in the manager's obj array cannot be clicked, and they reopen
		// only after the step has moved to 3.
		yield return new WaitForSeconds(5f);
		tiShiImage.SetActive (true);
		wenXin.text = "开启搅拌机，搅拌煤浆";
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		fxz.GetComponent<Galvitec_FXZ_MainManage>().OpenObjBoxCollider();
		music.Play ();
	}
}
