/*
 * Handles step 5 of Galvitec_FXZ_MainManage, and the object is highlighted at that step. A click
 * plays Galvitec_FXZ_QiPaoJi and closes the colliders. After 3.5 s, Wait shows the next hint,
 * advances to step 6 and reopens the colliders. It then activates jianTou, which
 * Galvitec_FXZ_JiLiaoBeng hides again when clicked at step 6. Hovering shows name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FXZ_QiPaoJi : MonoBehaviour {
	
	public GameObject fxz;
	private int step;
	public Text wenXin;
	public GameObject tiShiImage;
	public GameObject name;
	public GameObject jianTou;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}
	
	

	
	
	void Update () {
		Refresh ();
		if (step == 5)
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
		if (step == 5)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			transform.GetComponent<Animator> ().Play ("Galvitec_FXZ_QiPaoJi");
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			StartCoroutine (Wait ());
		}
	}
	
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(3.5f);
		tiShiImage.SetActive (true);
		wenXin.text = "加入起泡剂，搅拌10秒后开启给料泵";
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		fxz.GetComponent<Galvitec_FXZ_MainManage>().OpenObjBoxCollider();
		// jianTou is activated before its Animator is told to play, since the Animator of an
		// inactive object does not run.
		jianTou.SetActive (true);
		jianTou.GetComponent<Animator> ().Play ("Galvitec_FXZ_JianTou");
		music.Play ();
	}
	
	void OnMouseOver()
	{
		name.SetActive (true);
	}
	
	void OnMouseExit()
	{
		name.SetActive (false);
	}
}
