/*
 * Handles step 5 of the LQMD sequence; the object is highlighted while the shared step is 5. A
 * click hides the eight pen and eight mei objects, swaps the music clip, closes colliders and
 * plays this object's own Animator state. After 1.5 seconds the coroutine advances to step 6,
 * reopens colliders, restores tiShiImage with new wenXin text, starts jianTou's animation and
 * plays the new clip.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Galvitec_LQMD_GanZao : MonoBehaviour {
	public GameObject lqmd;
	public GameObject tiShiImage;
	public Text wenXin;
	private int step;
	public GameObject[] pen;
	public GameObject[] mei;
	public GameObject jianTou;

	public AudioClip bg; 
	public AudioSource music;

	void Refresh () {
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState();
	}

	// Update is called once per frame
	void Update () {
		Refresh ();
		if (step == 5) {
			
			this.transform.GetComponent<SpectrumController>().enabled= true;
			this.transform.GetComponent<HighlightableObject>().enabled = true;
		} else {
		
			this.transform.GetComponent<SpectrumController>().enabled= false;
			this.transform.GetComponent<HighlightableObject>().enabled = false;
		}
	}

	void OnMouseDown() {
		Refresh ();
		if(step == 5){
			// pen and mei must each hold at least eight entries, since indices 0 to 7 are hidden
			// one by one.
			pen[0].SetActive(false);
			pen[1].SetActive(false);
			pen[2].SetActive(false);
			pen[3].SetActive(false);
			pen[4].SetActive(false);
			pen[5].SetActive(false);
			pen[6].SetActive(false);
			pen[7].SetActive(false);
			mei[0].SetActive(false);
			mei[1].SetActive(false);
			mei[2].SetActive(false);
			mei[3].SetActive(false);
			mei[4].SetActive(false);
			mei[5].SetActive(false);
			mei[6].SetActive(false);
			mei[7].SetActive(false);
			tiShiImage.SetActive(false);
			music.Stop();
			music.clip = bg;
			lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
			this.GetComponent<Animator>().Play("Galvitec_LQMD_GanZao");
			StartCoroutine(Wait());
		}
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds(1.5f);
		// StepNext runs before jianTou is shown, so from this frame on Galvitec_LQMD_PoSui's
		// step-6 handler takes the next click.
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "进行破碎操作";
		jianTou.SetActive (true);
		jianTou.GetComponent<Animator> ().Play ("Galvitec_LQMD_JianTou_PoSui");
			music.Play();
	}
}
