/*
 * Handles step 3, and the object is highlighted while the shared step is 3. A click hides
 * tiShiImage, swaps the clip to bg, closes colliders and plays GuoLv on qingXi's Animator. The
 * coroutine shows tong from 6.2 to 7.7 seconds after the click, then advances to step 4, reopens
 * colliders and brings back tiShiImage with new wenXin text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_LQMD_GuoLvMeiNi : MonoBehaviour {
	public GameObject lqmd;

	private int step;

	public GameObject tiShiImage;
	public Text wenXin;
	public GameObject tong;
	public GameObject qingXi;

	public AudioClip bg; 
	public AudioSource music;
	void Refresh () {
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState();
	}

	// Update is called once per frame
	void Update () {
		Refresh ();
		if (step == 3) {
			
			this.transform.GetComponent<SpectrumController>().enabled= true;
			this.transform.GetComponent<HighlightableObject>().enabled = true;
		} else {
		
			this.transform.GetComponent<SpectrumController>().enabled= false;
			this.transform.GetComponent<HighlightableObject>().enabled = false;
		}
	}

	void OnMouseDown() {
		Refresh ();
		if(step == 3){
		tiShiImage.SetActive(false);
			music.Stop();
			music.clip = bg;
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
			qingXi.GetComponent<Animator>().Play("GuoLv");
		StartCoroutine(Wait());
		}
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds(6.2f);	
		tong.SetActive(true);
		yield return new WaitForSeconds(1.5f);
				tong.SetActive(false);
		// StepNext and OpenObjBoxCollider run in the same frame, right after tong is hidden again.
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "进行捞浮沉操作";
			music.Play();
	}
}
