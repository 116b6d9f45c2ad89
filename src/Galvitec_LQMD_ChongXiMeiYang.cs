/*
 * Drives two clickable stages of the LQMD sequence from one object. It reads the shared step from
 * the Galvitec_LQMD_MainManage on lqmd and highlights itself only at steps 2 and 4. A click at
 * either step closes the scene's colliders, plays an Animator state on fc and starts a timed
 * coroutine. Each coroutine ends by advancing the step, reopening colliders, showing tiShiImage
 * with new wenXin text and playing the clip chosen at click time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_LQMD_ChongXiMeiYang : MonoBehaviour {

	public GameObject lqmd;

	private int step;

	public GameObject tiShiImage;
	public Text wenXin;

	public GameObject fc;
	public GameObject liZi;

	public AudioClip bg; 
	public AudioClip bg2;
	public AudioSource music;
	void Refresh () {
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState();
	}

	// Update is called once per frame
	void Update () {
		Refresh ();
		// This runs every frame, so the highlight follows the shared step; at any other step both
		// components are switched off.
		if (step == 2 || step == 4) {
			
			this.transform.GetComponent<SpectrumController>().enabled= true;
			this.transform.GetComponent<HighlightableObject>().enabled = true;
		} else {
		
			this.transform.GetComponent<SpectrumController>().enabled= false;
			this.transform.GetComponent<HighlightableObject>().enabled = false;
		}
	}

	void OnMouseDown() {
		Refresh ();
		// Both branches can't fire on one click, because StepNext only runs later, inside the
		// coroutine.
		if(step == 2){
			tiShiImage.SetActive(false);
			music.Stop();
			music.clip = bg;
			lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
			fc.GetComponent<Animator>().Play("FangTong");
			StartCoroutine(Wait());
		}

		if (step == 4) {
			tiShiImage.SetActive(false);
			music.Stop();
			music.clip = bg2;
			lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
			fc.GetComponent<Animator>().Play("laofuchen");
			StartCoroutine(WaitLaoFuChen());
		}
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds(2.0f);
		liZi.SetActive (true);
		liZi.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds(1.0f);
		fc.GetComponent<Animator>().Play("ChongXi");
		yield return new WaitForSeconds(1.0f);
		liZi.SetActive (false);
		fc.GetComponent<Animator>().Play("HuanChong");
		yield return new WaitForSeconds(6.3f);
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "进行过滤煤泥";
			music.Play();
	}

	IEnumerator WaitLaoFuChen(){
		yield return new WaitForSeconds(147.0f);

		lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "将各个密度重液中捞出的煤样进行干燥";
			music.Play();
	}
}
