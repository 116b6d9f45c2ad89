/*
 * Handles step 2 of the sequence kept by Galvitec_FBSF_MainManage. Each frame it enables
 * highlighting only at that step. A click disables the manager's colliders, plays the switch
 * animation and starts Wait. Wait returns from cam_ZongKaiGuan to cam_F, advances the step,
 * reopens the colliders, shows the next hint with music and starts jianTou's animation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_ZongKaiGuan : MonoBehaviour {

	public GameObject fbsf;
	private int step;
	public GameObject tiShiImage;

	public Text wenXin;
	public GameObject cam_F;
	public GameObject cam_ZongKaiGuan;
	public GameObject jianTou;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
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
		if(step == 2)
		{

			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator> ().Play ("Galvitec_FBSF_ZongKaiGuan_Kai");	
			StartCoroutine(Wait());
		}
	}

	IEnumerator Wait()
	{

		yield return new WaitForSeconds (0.5f);




		cam_ZongKaiGuan.SetActive (false);
		cam_F.SetActive (true);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive (true);
		wenXin.text = "点击仪器上Run按钮，开启浮选机";
		music.Play ();
		// jianTou is activated before Play because an Animator on an inactive GameObject does not
		// run.
		jianTou.SetActive (true);
		jianTou.GetComponent<Animator> ().Play ("Galvitec_FBSF_JianTou");

	}

}
