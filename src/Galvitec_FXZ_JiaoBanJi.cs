/*
 * Handles step 3 of Galvitec_FXZ_MainManage, and the object is highlighted at that step. A click
 * plays the Galvitec_FXZ_JiaoBan animation on the separate jiaoBan object rather than on itself.
 * After 5 s, Wait shows the next hint, advances to step 4, where Galvitec_FXZ_BuShouJi responds,
 * and reopens the colliders.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FXZ_JiaoBanJi : MonoBehaviour {
	
	public GameObject fxz;
	private int step;
	public Text wenXin;
	public GameObject tiShiImage;
	public GameObject jiaoBan;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}
	

	void Update () {
		Refresh ();
		if (step == 3)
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
		if (step == 3)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			// jiaoBan must carry an Animator with this state, since this object's own Animator is
			// not used here.
			jiaoBan.GetComponent<Animator> ().Play ("Galvitec_FXZ_JiaoBan");
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			StartCoroutine(Wait());
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (5f);
		tiShiImage.SetActive (true);
		wenXin.text = "选择捕收剂剂量，加入捕收剂";
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		fxz.GetComponent<Galvitec_FXZ_MainManage>().OpenObjBoxCollider();
		music.Play ();
	}
}
