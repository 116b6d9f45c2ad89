/*
 * Handles the last hands-on step. At step 28 the object highlights itself, and a click closes the
 * colliders and plays its "Take 001" animation. After 29 seconds the step becomes 29 and the
 * prompt points to the read-data button, which Shuju in Galvitec_FBSF_UICtrl handles at step 29.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_ShaoHui : MonoBehaviour {

	public GameObject fbsf;
	private int step;
	public GameObject tiShiImage;
	public Text wenXin;
	public AudioClip bg;
	public AudioSource music;
	
	void Refresh()
	{
		step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
	}
	// Update is called once per frame
	void Update()
	{
		Refresh();
		if (step == 28)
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
		if (step == 28)
		{
			tiShiImage.SetActive(false);
			music.Stop ();
			music.clip = bg;
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
			transform.GetComponent<Animator>().Play("Take 001");
			StartCoroutine(Wait());
		}
		
	}
	
	IEnumerator Wait()
	{	
		// Step 29 begins only after this fixed delay, whenever the animation actually ends; a
		// different clip length needs this value changed.
		yield return new WaitForSeconds(29f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "实验结束，点击读取数据按钮，查看实验结果";
		music.Play ();
	}
}
