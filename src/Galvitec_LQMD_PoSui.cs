/*
 * Handles step 6, and the object is highlighted while the shared step is 6. A click hides jianTou
 * and tiShiImage, swaps the clip, closes colliders and plays Take 001 on poSuiJi's Animator. After
 * 10 seconds the coroutine advances to step 7, reopens colliders, shows tiShiImage with new wenXin
 * text and plays the new clip.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Galvitec_LQMD_PoSui : MonoBehaviour {
	public GameObject lqmd;

	private int step;

	public GameObject tiShiImage;
	public Text wenXin;
	public GameObject poSuiJi;
	public GameObject jianTou;
	public AudioClip bg; 
	public AudioSource music;
	void Refresh () {
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState();
	}

	// Update is called once per frame
	void Update () {
		Refresh ();
		if (step == 6) {
			
			this.transform.GetComponent<SpectrumController>().enabled= true;
			this.transform.GetComponent<HighlightableObject>().enabled = true;
		} else {
			
			this.transform.GetComponent<SpectrumController>().enabled= false;
			this.transform.GetComponent<HighlightableObject>().enabled = false;
		}
	}

	void OnMouseDown() {
		Refresh ();
		if(step == 6){
			jianTou.SetActive(false);
		tiShiImage.SetActive(false);
			music.Stop();
			music.clip = bg;
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
			poSuiJi.GetComponent<Animator>().Play("Take 001");
		StartCoroutine(Wait());
		}
	}

	IEnumerator Wait(){
		// This wait is fixed and isn't read from the Animator, so changing the clip's length calls
		// for changing this number to match.
		yield return new WaitForSeconds(10f);
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "进行烧灰";
			music.Play();
	}
}
