/*
 * Handles step 4 with this object's own Animator. A click at step 4 hides tiShiImage, closes
 * colliders and plays laofuchen. 147 seconds later the coroutine advances to step 5, reopens
 * colliders, restores tiShiImage with new wenXin text and starts jianTuo's animation; unlike the
 * other stage scripts, it leaves the music untouched.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_LQMD_LaoFuChen : MonoBehaviour {
	public GameObject lqmd;

	private int step;

	public GameObject tiShiImage;
	public Text wenXin;
	public GameObject jianTuo;
	void Refresh () {
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState();
	}

	// Update is called once per frame
	void Update () {
		Refresh ();
		if (step == 4) {
			
			this.transform.GetComponent<SpectrumController>().enabled= true;
			this.transform.GetComponent<HighlightableObject>().enabled = true;
		} else {
		
			this.transform.GetComponent<SpectrumController>().enabled= false;
			this.transform.GetComponent<HighlightableObject>().enabled = false;
		}
	}

	void OnMouseDown() {
		Refresh ();
		if(step == 4){
		tiShiImage.SetActive(false);
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
			this.GetComponent<Animator>().Play("laofuchen");
		StartCoroutine(Wait());
		}
	}

	IEnumerator Wait(){
		// The step stays at 4 for the full 147 seconds, so Update keeps the highlight on while the
		// animation plays.
		yield return new WaitForSeconds(147f);
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		lqmd.GetComponent<Galvitec_LQMD_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "将各个密度重液中捞出的煤样进行干燥";
			jianTuo.SetActive (true);
				jianTuo.GetComponent<Animator> ().Play ("Galvitec_LQMD_JianTou_PoSui");
	}
}
