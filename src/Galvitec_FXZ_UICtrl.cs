/*
 * Backs the Galvitec_FXZ scene's UI buttons: toggles for the zong panels and the xiTong panel,
 * confirm-and-cancel panels for exit, restart and return, and CaoZuoButton, which starts the
 * procedure. CaoZuoButton acts only at step 0 and disables its own Button and the obj colliders.
 * After 1 s, Wait advances to step 1, re-enables both and posts the first hint, which
 * Galvitec_FXZ_JiaShui then acts on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FXZ_UICtrl : MonoBehaviour {

	public GameObject fxz;
	private int step;
	public Text wenXin;

	private bool isClick;
	private bool isXiTongClick;
	public GameObject zongButton;
	public GameObject zongPanel;
	public GameObject xiTongPanel;
	public GameObject tiShiImage;
	public GameObject exitPanel;
	public GameObject againPanel;
	public GameObject returnPanel;
	public GameObject caoZuo;
	public AudioClip bg;
	public AudioSource music;
	public GameObject movie;
	
	private void Refresh()
	{
		step = fxz.GetComponent<Galvitec_FXZ_MainManage>().GetState();
	}

	void Update () {
	}
	/// <summary>
	/// movie is only activated here, and this script never hides it again.
	/// </summary>
	public void MoviePlay()
	{
		movie.SetActive (true);
	}
	//开关总开关按钮
	public void ZongKaiGuanButton ()
	{
		// isClick records whether the zong panel is open. Both ZongKaiGuanButton variants share
		// it, so alternating presses play open and close animations.
		if(!isClick)
		{
			zongButton.GetComponent<Animator> ().Play ("Galvitec_FXZ_ZongButton");
			zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel");
			isClick = true;
		}
		else
		{
			zongButton.GetComponent<Animator> ().Play ("Galvitec_FXZ_ZongButton_Guan");
			zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel_Guan");
			isClick = false;
		}
	}

	public void ZongKaiGuanButton_tt_8()
	{
		if(!isClick)
		{
			zongButton.GetComponent<Animator> ().Play ("Galvitec_FXZ_ZongButton");
			zongPanel.GetComponent<Animator>().Play("Galvitec_TT_ZongPanel_8");
			isClick = true;
		}
		else
		{
			zongButton.GetComponent<Animator> ().Play ("Galvitec_FXZ_ZongButton_Guan");
			zongPanel.GetComponent<Animator>().Play("Galvitec_TT_ZongPanel_8_Guan");
			isClick = false;
		}
	}
	//显示系统操作面板按钮
	public void XiTongButton()
	{
		if(!isXiTongClick)
		{
			xiTongPanel.SetActive (true);
			isXiTongClick = true;
		}
		else
		{
			xiTongPanel.SetActive (false);
			isXiTongClick = false;
		}
	}

	public void CaoZuoButton()
	{
		Refresh ();
		if (step == 0)
		{
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			
			fxz.GetComponent<Galvitec_FXZ_MainManage>().CloseObjBoxCollider();
			// Disabling the Button blocks a second press during the 1 s wait, while the step still
			// reads 0.
			caoZuo.GetComponent<Button>().enabled = false;
			StartCoroutine (Wait ());
		}
	}
	
	IEnumerator Wait()
	{
		yield return new WaitForSeconds (1f);
		fxz.GetComponent<Galvitec_FXZ_MainManage>().StepNext();
		fxz.GetComponent<Galvitec_FXZ_MainManage>().OpenObjBoxCollider();
		caoZuo.GetComponent<Button>().enabled = true;
		tiShiImage.SetActive (true);
		wenXin.text = "向搅拌桶内加入适量的水";
		music.Play ();
	}

	public void ExitButton()
	{
		exitPanel.SetActive (true);
	}

	public void ExitOkButton()
	{
		SceneChangeUICtrl._instance.Return ();
		
		
		SceneChangeUICtrl._instance.Quit ();
	}
	
	public void ExitCancelButton()
	{
		exitPanel.SetActive (false);
	}

	public void AgainButton()
	{
		againPanel.SetActive (true);
	}
	
	public void AgainOkButton()
	{
		// Restart reloads the scene by name, while ReturnOkButton loads build index 1.
		Application.LoadLevel ("Galvitec_FXZ");
		
	}
	
	public void AgainCancelButton()
	{
		againPanel.SetActive (false);
	}
	
	public void ReturnButton()
	{
		returnPanel.SetActive (true);
	}

	public void ReturnOkButton()
	{
		Application.LoadLevel (1);
	}
	
	public void ReturnCancelButton()
	{
		returnPanel.SetActive (false);
	}
	public void TiShiOKButton()
	{
		// Stops the music only if the hint is already hidden; either way, playOnAwake is turned
		// off.
		if(!tiShiImage.active)
		{
			music.Stop();
		}
		music.playOnAwake = false;
	}
}
