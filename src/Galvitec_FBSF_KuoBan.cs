/*
 * Drives one switch object through steps 11, 13, 21 and 23 of the step count kept by the
 * Galvitec_FBSF_MainManage on fbsf. Each frame it reads the step and turns its highlight
 * components on only at those four steps. A click at one of them hides the prompt, swaps the
 * prompt clip, disables the manager's colliders, plays the open or close animation and starts a
 * coroutine. Each coroutine switches from cam_KuoBan to cam_F and waits out its animation. It then
 * calls StepNext before OpenObjBoxCollider, so the next click is judged against the new step, and
 * shows the next prompt with the new clip.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_KuoBan : MonoBehaviour {

	public GameObject fbsf;
	/// <summary>
	/// Copy of the manager's step, read again before every check because other scripts' coroutines
	/// advance it.
	/// </summary>
	private int step;
	public GameObject tiShiImage;
	public Text wenXin;

	public GameObject fuXuanJi;
	public GameObject cam_F;
	public GameObject cam_KuoBan;
	public GameObject cam_Fa;
	public AudioClip bg;
	public AudioClip bg1;
	public AudioSource music;
	public GameObject pen;
	public GameObject shui;
	public GameObject pen2;
	public GameObject mei;
	public GameObject pen3;

	void Refresh()
	{
		step = fbsf.GetComponent <Galvitec_FBSF_MainManage>().GetState();
	}
	
	// Update is called once per frame
	void Update () {
		Refresh();
		// Recomputed every frame, so the highlight goes off as soon as any script moves the step
		// past these values.
		if (step == 11||step == 13||step==21||step==23)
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
		// These are separate ifs, but only one can match: step is read once, and each coroutine
		// yields before its StepNext, so the step cannot change during this call.
		if (step == 11)
		{
			tiShiImage.SetActive(false);
			music.Stop ();
			// The clip is only swapped here; it starts playing when the coroutine shows the next
			// prompt.
			music.clip = bg;
			// The colliders of all obj entries stay disabled until the coroutine has called
			// StepNext and reopened them.
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator>().Play("Galvitec_FBSF_KuoBanKaiGuan_Kai");
			StartCoroutine(Wait());
		}
		if (step == 13)
		{
			tiShiImage.SetActive(false);
			music.Stop ();
			music.clip = bg1;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator>().Play("Galvitec_FBSF_KuoBanKaiGuan_Guan");
			StartCoroutine(Wait_13());
		}
		if (step == 21)
		{
			tiShiImage.SetActive(false);
			music.Stop ();
			music.clip = bg;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator>().Play("Galvitec_FBSF_KuoBanKaiGuan_Kai");
			StartCoroutine(Wait_21());
		}
		if (step == 23)
		{
			tiShiImage.SetActive(false);
			music.Stop ();
			music.clip = bg1;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator>().Play("Galvitec_FBSF_KuoBanKaiGuan_Guan");
			StartCoroutine(Wait_23());
		}

	}
	/// <summary>
	/// The 21-second wait covers the Galvitec_GuaPao_1 animation; the step advances only after it,
	/// which enables the step 12 object's highlight.
	/// </summary>
	IEnumerator Wait()
	{	
		yield return new WaitForSeconds(0.5f);
		cam_KuoBan.SetActive(false);
		cam_F.SetActive(true);
		fuXuanJi.GetComponent<Animator>().Play("Galvitec_GuaPao_1");
		yield return new WaitForSeconds(21f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "关闭充气阀门";
		music.Play ();
		yield return new WaitForSeconds(1.5f);
		cam_F.SetActive(false);
		cam_Fa.SetActive(true);
	}

	/// <summary>
	/// Closing sequence: half a second for the switch animation, the view back to cam_F, half a
	/// second more, then step 13 becomes 14.
	/// </summary>
	IEnumerator Wait_13()
	{	
		yield return new WaitForSeconds(0.5f);
		cam_KuoBan.SetActive(false);
		cam_F.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "撤下盆";
		music.Play ();
	}

	/// <summary>
	/// The 22.25-second wait covers Galvitec_GuaPao_2 plus the water animation; changing either clip
	/// length means changing this value.
	/// </summary>
	IEnumerator Wait_21()
	{	
		yield return new WaitForSeconds(0.5f);
		cam_KuoBan.SetActive(false);
		cam_F.SetActive(true);
		fuXuanJi.GetComponent<Animator>().Play("Galvitec_GuaPao_2");
		pen.SetActive(true);
		shui.GetComponent<Animator>().Play("Galvitec_FBSF_GuaPao_pian_2");
		yield return new WaitForSeconds(22.25f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "关闭充气阀门";
		music.Play ();
		// One second after the prompt appears, pen is swapped for pen2 and the view moves to
		// cam_Fa.
		yield return new WaitForSeconds(1f);
		pen.SetActive(false);
		pen2.SetActive(true);
		cam_F.SetActive(false);
		cam_Fa.SetActive(true);
	}

	/// <summary>
	/// Closing sequence for step 23; it has the same timing as Wait_13 and ends with step 23
	/// becoming 24.
	/// </summary>
	IEnumerator Wait_23()
	{	
		yield return new WaitForSeconds(0.5f);
		cam_KuoBan.SetActive(false);
		cam_F.SetActive(true);
		// pen3 and mei are hidden as the view returns to cam_F, before step 24 begins.
		pen3.SetActive(false);
		mei.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "撤下盆";
		music.Play ();
	}
}
