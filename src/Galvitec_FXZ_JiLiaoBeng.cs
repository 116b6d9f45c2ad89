/*
 * Handles step 6 of Galvitec_FXZ_MainManage, toggling the light GameObject each frame instead of
 * highlight components. A click hides jianTou and the hint, turns on deng, starts the shuiZhu1
 * animation and runs Wait. After 2 s, Wait advances to step 7 and reopens the colliders, then
 * keeps playing further effects on its own timeline.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FXZ_JiLiaoBeng : MonoBehaviour {


	public GameObject fxz;
	private int step;
	public Text wenXin;
	public GameObject shuiZhu1;
	public GameObject tiShiImage;
	
	public GameObject light;
	public GameObject deng;
	public GameObject liZi;
	public GameObject fuXuanZhu;
	public GameObject weiMeiPen;
	public GameObject jianTou;
	public GameObject jianTou2;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}
	
	

	
	
	void Update () {
		Refresh ();
		if(step==6)
		{
			light.SetActive(true);
		}
		else{light.SetActive(false);}
	}

	void OnMouseDown()
	{
		Refresh ();
		if (step == 6)
		{
			jianTou.SetActive (false);
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			deng.SetActive (true);
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			shuiZhu1.SetActive(true);
			shuiZhu1.GetComponent<Animator>().Play("Take 001");
			StartCoroutine (Wait ());
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(2f);
		tiShiImage.SetActive (true);
		wenXin.text = "浮选柱内的液面达到1/2处时打开循环泵";
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		fxz.GetComponent<Galvitec_FXZ_MainManage>().OpenObjBoxCollider();
		music.Play ();
		// From here the coroutine runs on after the step has moved to 7. jianTou2 starts at +3 s,
		// the liZi particles at +17 s, QuYang at +18 s and weiMeiPen at +20 s from the click.
		yield return new WaitForSeconds(1f);
		jianTou2.SetActive (true);
		jianTou2.GetComponent<Animator> ().Play ("Galvitec_FXZ_JianTou2");

		yield return new WaitForSeconds(14f);

		liZi.SetActive(true);
	    liZi.GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds (1f);
		fuXuanZhu.GetComponent<Animator> ().Play ("QuYang");
		yield return new WaitForSeconds (2);
		weiMeiPen.GetComponent<Animator> ().Play ("Take 001");
	}
}
