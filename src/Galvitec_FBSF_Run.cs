/*
 * Handles one object at step 3. While the step is 3 the object highlights itself. A click hides
 * the arrow and the prompt, closes the colliders and shows zi. After one second a coroutine
 * switches from cam_F to cam_Fa, advances the step to 4, reopens the colliders and shows the next
 * prompt with the clip bg.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_Run : MonoBehaviour {

	public GameObject fbsf;
	private int step;
	public GameObject tiShiImage;
	public Text wenXin;

	public GameObject cam_F;
	public GameObject cam_Fa;
	public GameObject zi;
	public GameObject jianTou;
	public AudioClip bg;
	public AudioSource music;

	void Refresh()
	{
		step = fbsf.GetComponent <Galvitec_FBSF_MainManage>().GetState();
	}
	// Update is called once per frame
	void Update () {
		Refresh();
		if (step == 3)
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
		// Clicks at other steps are ignored.
		if (step == 3)
		{
			jianTou.SetActive(false);
			music.Stop ();
			// Only the clip is set here; Wait plays it with the next prompt.
			music.clip = bg;
			tiShiImage.SetActive(false);
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();				
			zi.SetActive(true);
			StartCoroutine(Wait());
		}
	}
	IEnumerator Wait()
	{	
		yield return new WaitForSeconds(1f);
		cam_F.SetActive(false);
		cam_Fa.SetActive(true);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "关闭充气阀";
		music.Play ();
	}
}
