/*
 * Toggles yaoJiPanel when this object is clicked during step 4 of Galvitec_FXZ_MainManage, and
 * does not advance the step itself. The first click opens the panel, hides the hint and stages bg
 * in music. Any later click at step 4 closes the panel, because isClick is never reset here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_FXZ_BuShouJi : MonoBehaviour {

	public GameObject fxz;
	private int step;
	public Text wenXin;
	public GameObject tiShiImage;
	public GameObject name;
	
	private bool isClick;
	public GameObject yaoJiPanel;
	public AudioClip bg;
	public AudioSource music;
	
	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}
	
	
	
	void Update () {
		Refresh ();
		if (step == 4)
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
		if(step == 4)
		{
			// Colliders are closed on every click at step 4, and this script never reopens them.
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			if(!isClick)
			{
				yaoJiPanel.SetActive (true);
				tiShiImage.SetActive (false);
				music.Stop ();
				music.clip = bg;
				isClick = true;
			}
			else
			{
				yaoJiPanel.SetActive (false);
			}
		}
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
