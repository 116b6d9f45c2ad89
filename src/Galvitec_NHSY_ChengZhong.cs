/*
 * Runs the weighing stage of the NHSY sequence four times, at shared steps 7, 14, 21 and 28 read
 * from Galvitec_NHSY_MainManage on nhsy. While the step is one of these, the object is
 * highlighted, and a click closes colliders, swaps the clip and starts the coroutine for that
 * round. After one second each coroutine shows the four meiyang, meiYangLiDu and meiYangZhongLiang
 * objects and writes fixed strings into the four Text fields; the first three rounds also move on
 * to the next zhuanTong object. After three more seconds the coroutine reopens colliders, advances
 * the step and brings back tiShiImage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Galvitec_NHSY_ChengZhong : MonoBehaviour {
	public GameObject nhsy;
	
	private int step;
	public GameObject tiShiImage;
	public Text wenXin;
	public GameObject meiyang1;
	public GameObject meiyang2;
	public GameObject meiyang3;
	public GameObject meiyang4;
	public GameObject meiYangLiDu1;
	public GameObject meiYangLiDu2;
	public GameObject meiYangLiDu3;
	public GameObject meiYangLiDu4;
	public GameObject meiYangZhongLiang1;
	public GameObject meiYangZhongLiang2;
	public GameObject meiYangZhongLiang3;
	public GameObject meiYangZhongLiang4;
	public Text meiyangzhongliangText1;
	public Text meiyangzhongliangText2;
	public Text meiyangzhongliangText3;
	public Text meiyangzhongliangText4;

	public GameObject zhuanTong;
	public GameObject zhuanTong1;
	public GameObject zhuanTong2;
	public GameObject zhuanTong3;
	//背景音乐控制
	public AudioClip bg; 
	public AudioClip bg2; 
	public AudioSource music;
	void Refresh () {
		step = nhsy.GetComponent<Galvitec_NHSY_MainManage> ().GetState();
	}
	
	// Update is called once per frame
	void Update () {
		Refresh ();
		// Rounds are seven steps apart, and at any other step both components are switched off.
		if (step == 7||step == 14||step == 21||step == 28) {
			
			this.transform.GetComponent<SpectrumController>().enabled= true;
			this.transform.GetComponent<HighlightableObject>().enabled = true;
		} else {
			
			this.transform.GetComponent<SpectrumController>().enabled= false;
			this.transform.GetComponent<HighlightableObject>().enabled = false;
		}
	}
	
	void OnMouseDown() {
		Refresh ();
		// These are separate ifs, but only one can match per click, since the step changes only
		// later, inside the coroutine. Example: a click at step 14 runs Wait1, which four seconds
		// later calls StepNext and leaves the step at 15.
		if(step == 7){
				tiShiImage.SetActive(false);
				music.Stop();
				music.clip = bg;
				nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();

				StartCoroutine(Wait());
		}
		if(step == 14){
				tiShiImage.SetActive(false);
				music.Stop();
				music.clip = bg;
				nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();

				StartCoroutine(Wait1());
		}
		if(step == 21){
				tiShiImage.SetActive(false);
				music.Stop();
				music.clip = bg;
				nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();

				StartCoroutine(Wait2());
		}
		// The last round uses bg2 instead of bg, and its coroutine ends with different wenXin
		// text.
		if(step == 28){
				tiShiImage.SetActive(false);
				music.Stop();
				music.clip = bg2;
				nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
			
				StartCoroutine(Wait3());
		}
	}
	
	IEnumerator Wait(){
		yield return new WaitForSeconds(1.0f);
		meiyang1.SetActive (true);
		meiyang2.SetActive (true);
		meiyang3.SetActive (true);
		meiyang4.SetActive (true);
		meiYangLiDu1.SetActive (true);
		meiYangLiDu2.SetActive (true);
		meiYangLiDu3.SetActive (true);
		meiYangLiDu4.SetActive (true);
		meiYangZhongLiang1.SetActive (true);
		meiYangZhongLiang2.SetActive (true);
		meiYangZhongLiang3.SetActive (true);
		meiYangZhongLiang4.SetActive (true);
		// These strings are fixed, not measured; each round writes its own set into the same four
		// Text fields.
		meiyangzhongliangText1.text="13.93Kg";
		meiyangzhongliangText2.text="8.74Kg";
		meiyangzhongliangText3.text="1.25Kg";
		meiyangzhongliangText4.text="0.56Kg";
		// The zhuanTong objects are swapped in a chain across rounds: this round hides zhuanTong
		// and shows zhuanTong1, Wait1 hides 1 and shows 2, and Wait2 hides 2 and shows 3.
		zhuanTong.SetActive (false);
		zhuanTong1.SetActive (true);
		yield return new WaitForSeconds(3.0f);
		// Here OpenObjBoxCollider runs before StepNext, the reverse of the LQMD stages; both
		// happen in the same frame.
		nhsy.GetComponent<Galvitec_NHSY_MainManage> ().OpenObjBoxCollider ();
		nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
		tiShiImage.SetActive(true);
		wenXin.text = "重复上述实验，并更改转筒翻转时间，加入煤样";
			music.Play();
	}
	
	
	IEnumerator Wait1(){
		yield return new WaitForSeconds(1.0f);
		// SetActive(true) does nothing to objects already shown by the previous round, so each
		// round can repeat the full list.
		meiyang1.SetActive (true);
		meiyang2.SetActive (true);
		meiyang3.SetActive (true);
		meiyang4.SetActive (true);
		meiYangLiDu1.SetActive (true);
		meiYangLiDu2.SetActive (true);
		meiYangLiDu3.SetActive (true);
		meiYangLiDu4.SetActive (true);
		meiYangZhongLiang1.SetActive (true);
		meiYangZhongLiang2.SetActive (true);
		meiYangZhongLiang3.SetActive (true);
		meiYangZhongLiang4.SetActive (true);
		meiyangzhongliangText1.text="12.85Kg";
		meiyangzhongliangText2.text="7.48Kg";
		meiyangzhongliangText3.text="3.13Kg";
		meiyangzhongliangText4.text="1.23Kg";
		zhuanTong1.SetActive (false);
		zhuanTong2.SetActive (true);
		yield return new WaitForSeconds(3.0f);
		nhsy.GetComponent<Galvitec_NHSY_MainManage> ().OpenObjBoxCollider ();

		nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
		tiShiImage.SetActive(true);
		wenXin.text = "重复上述实验，并更改转筒翻转时间，加入煤样";
			music.Play();
	}
	IEnumerator Wait2(){
		yield return new WaitForSeconds(1.0f);
		meiyang1.SetActive (true);
		meiyang2.SetActive (true);
		meiyang3.SetActive (true);
		meiyang4.SetActive (true);
		meiYangLiDu1.SetActive (true);
		meiYangLiDu2.SetActive (true);
		meiYangLiDu3.SetActive (true);
		meiYangLiDu4.SetActive (true);
		meiYangZhongLiang1.SetActive (true);
		meiYangZhongLiang2.SetActive (true);
		meiYangZhongLiang3.SetActive (true);
		meiYangZhongLiang4.SetActive (true);
		meiyangzhongliangText1.text="11.93Kg";
		meiyangzhongliangText2.text="6.85Kg";
		meiyangzhongliangText3.text="4.08Kg";
		meiyangzhongliangText4.text="1.87Kg";
		zhuanTong2.SetActive (false);
		zhuanTong3.SetActive (true);
		yield return new WaitForSeconds(3.0f);
		nhsy.GetComponent<Galvitec_NHSY_MainManage> ().OpenObjBoxCollider ();
		nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
		tiShiImage.SetActive(true);
		wenXin.text = "重复上述实验，并更改转筒翻转时间，加入煤样";
			music.Play();
	}
	IEnumerator Wait3(){
		yield return new WaitForSeconds(1.0f);
		meiyang1.SetActive (true);
		meiyang2.SetActive (true);
		meiyang3.SetActive (true);
		meiyang4.SetActive (true);
		meiYangLiDu1.SetActive (true);
		meiYangLiDu2.SetActive (true);
		meiYangLiDu3.SetActive (true);
		meiYangLiDu4.SetActive (true);
		meiYangZhongLiang1.SetActive (true);
		meiYangZhongLiang2.SetActive (true);
		meiYangZhongLiang3.SetActive (true);
		meiYangZhongLiang4.SetActive (true);
		// These are the same strings as Wait2, and zhuanTong3 stays shown because this round swaps
		// nothing.
		meiyangzhongliangText1.text="11.93Kg";
		meiyangzhongliangText2.text="6.85Kg";
		meiyangzhongliangText3.text="4.08Kg";
		meiyangzhongliangText4.text="1.87Kg";
		yield return new WaitForSeconds(3.0f);
		nhsy.GetComponent<Galvitec_NHSY_MainManage> ().OpenObjBoxCollider ();
		// After this round the step is 29, and none of this object's branches responds again.
		nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
		tiShiImage.SetActive(true);
		wenXin.text = "进行烧灰";
			music.Play();
	}
}
