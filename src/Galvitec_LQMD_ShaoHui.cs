/*
 * Handles step 7, and the object is highlighted while the shared step is 7. A click hides
 * tiShiImage, swaps the clip, closes colliders and plays Take 001 on this object's Animator. After
 * 29 seconds the coroutine advances to step 8, reopens colliders, restores tiShiImage with new
 * wenXin text and plays the new clip.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_LQMD_ShaoHui : MonoBehaviour {
	public GameObject lqmd;

	private int step;

	public GameObject tiShiImage;
	public Text wenXin;
	public AudioClip bg; 
	public AudioSource music;
	void Refresh () {
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState();
	}

	// Update is called once per frame
	void Update () {
		Refresh ();
		if (step == 7) {
			
			this.transform.GetComponent<SpectrumController>().enabled= true;
			this.transform.GetComponent<HighlightableObject>().enabled = true;
		} else {
			
			this.transform.GetComponent<SpectrumController>().enabled= false;
			this.transform.GetComponent<HighlightableObject>().enabled = false;
		}
	}

	void OnMouseDown() {
		Refresh ();
		if(step == 7){
		tiShiImage.SetActive(false);
			music.Stop();
			music.clip = bg;
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
		this.GetComponent<Animator>().Play("Take 001");
		StartCoroutine(Wait());
		}
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds(29f);
		// StepNext comes before OpenObjBoxCollider, so the colliders reopen with step 8 already
		// set.
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "称重，并查看数据";
			music.Play();
	}
}
