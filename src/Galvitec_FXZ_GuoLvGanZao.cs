/*
 * Handles step 8 of Galvitec_FXZ_MainManage. While the step is 8 the object is highlighted, and a
 * click plays its GuoLv animation and starts Wait. Wait chains timed effects: it shows guoLvPen's
 * animation for 2 s and then plays ganZao's. Only at the end does it show the next hint, advance
 * to step 9 and reopen the colliders.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Galvitec_FXZ_GuoLvGanZao : MonoBehaviour {

	public GameObject fxz;
	private int step;
	public GameObject tiShiImage;

	public Text wenXin;
	public GameObject guoLvPen;
	public GameObject ganZao;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}
	
	

	void Update () {
		Refresh ();
		if (step == 8)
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
		if(step == 8)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator> ().Play ("GuoLv");
			StartCoroutine (Wait ());
		}
	}

	IEnumerator Wait()
	{
		// The total wait before the step advances is 6.25 + 2 + 1 + 2 = 11.25 s, and the colliders
		// stay closed for that whole time.
		yield return new WaitForSeconds (6.25f);
		guoLvPen.SetActive (true);
		guoLvPen.GetComponent<Animator> ().Play("Galvitec_FXZ_GuoLvPen");
		yield return new WaitForSeconds (2f);
		guoLvPen.SetActive (false);
		yield return new WaitForSeconds (1f);
		ganZao.GetComponent<Animator> ().Play ("Galvitec_FXZ_GanZao");
		yield return new WaitForSeconds (2f);
		tiShiImage.SetActive (true);
		wenXin.text = "请进行烧灰";
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		fxz.GetComponent<Galvitec_FXZ_MainManage>().OpenObjBoxCollider();
		music.Play ();
	}    
}
