/*
 * Handles step 9 of the Galvitec_FXZ sequence, and the object is highlighted while the step is 9.
 * A click closes the colliders and plays its Take 001 animation. After 29 s, Wait shows the
 * closing hint, advances to step 10 and plays bg.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FXZ_ShaoHui : MonoBehaviour {

	public GameObject fxz;
	private int step;
	public GameObject tiShiImage;
	public Text wenXin;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}
	
	

	
	
	void Update () {
		Refresh ();
		if (step == 9)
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
		if (step == 9)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator> ().Play ("Take 001");
			StartCoroutine(Wait());
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (29f);
		tiShiImage.SetActive (true);
		wenXin.text = "实验结束，读取数据";
		// Colliders are not reopened here, so the obj instruments stay unclickable after this
		// step.
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		music.Play ();
	}
}
