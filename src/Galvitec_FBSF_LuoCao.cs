/*
 * Drives one valve object at steps 15 and 25. It highlights itself only at those steps. A click
 * plays the valve animation with the manager's colliders closed, and a coroutine then moves to
 * cam_F, plays a fuXuanJi animation, advances the step and reopens the colliders with a new
 * prompt. Both branches use the same clip and the same prompt text and differ only in the fuXuanJi
 * animation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_LuoCao : MonoBehaviour {
	
	public GameObject fbsf;
	private int step;
	public GameObject tiShiImage;
	public Text wenXin;

	public GameObject cam_F;
	public GameObject cam_CaoNiu;
	public GameObject fuXuanJi;
	public AudioClip bg;	
	public AudioSource music;

	void Refresh()
	{
		// Read fresh before each check because other scripts' coroutines advance the shared step.
		step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
	}
	// Update is called once per frame
	void Update () {
		Refresh();
		if (step == 15||step == 25)
		{
			transform.GetComponent<SpectrumController>().enabled = true;
			transform.GetComponent<HighlightableObject>().enabled = true;	
		}
		else{
			transform.GetComponent<SpectrumController>().enabled = false;
			transform.GetComponent<HighlightableObject>().enabled = false;
		}
	} 
	void OnMouseDown(){
		Refresh();
		// Clicks at any other step do nothing; the step stays at 15 or 25 until the coroutine
		// calls StepNext three seconds later.
		if (step == 15)
		{
			tiShiImage.SetActive(false);
			music.Stop ();
			music.clip = bg;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator>().Play("Galvitec_FBSF_FaMen");
			StartCoroutine(Wait());
		}
		if (step == 25)
		{
			tiShiImage.SetActive(false);
			music.Stop ();
			music.clip = bg;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator>().Play("Galvitec_FBSF_FaMen");
			StartCoroutine(Wait_25());
		}
	}
	/// <summary>
	/// One second for the valve animation, two more for Galvitec_LuoCao_1, then the step advances from
	/// 15 to 16.
	/// </summary>
	IEnumerator Wait()
	{	
		yield return new WaitForSeconds(1f);
		cam_CaoNiu.SetActive(false);
		cam_F.SetActive(true);
		fuXuanJi.GetComponent<Animator>().Play("Galvitec_LuoCao_1");
		yield return new WaitForSeconds(2f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "过滤水槽内的煤浆";
		music.Play ();
	}

	
	/// <summary>
	/// Same timing as Wait, but it plays Galvitec_LuoCao_New_2 and advances from 25 to 26.
	/// </summary>
	IEnumerator Wait_25()
	{	
		yield return new WaitForSeconds(1f);
		cam_CaoNiu.SetActive(false);
		cam_F.SetActive(true);
		fuXuanJi.GetComponent<Animator>().Play("Galvitec_LuoCao_New_2");
		yield return new WaitForSeconds(2f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "过滤水槽内的煤浆";
		music.Play ();
	}


}
