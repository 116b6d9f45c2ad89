/*
 * Handles the LQMD scene's UI buttons: it toggles the main and system panels, shows confirm and
 * cancel dialogs for exit, restart and return, shows the movie object, and opens a copy of a
 * spreadsheet from the data folder. It also starts the sequence, because CaiLiaoPanel at step 0
 * shows liJiPanel and moves the shared step to 1.
 */
using UnityEngine;
using System.Diagnostics;
using System.IO;
public class Galvitec_LQMD_UICtrl : MonoBehaviour {
	public GameObject lqmd;
	
	private int step;
	
	public GameObject tiShiImage;
	public UnityEngine.UI.Text wenXin;
	
	
	public GameObject liJiPanel;
	public GameObject  zongButton;
	public GameObject zongPanel;
	private bool isClick=false;
	private bool isXiTongClick=false;

	//系统控制
	public GameObject xiTongPanel;
	public GameObject exitPanel;
	public GameObject againPanel;
	public GameObject returnPanel;

	public AudioClip bg; 
	public AudioSource music;
	//视频
	public GameObject movie;
	void Refresh () {
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState();
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	//展开总开关
	public void ZongKaiGuanButton(){
		// isClick tracks whether the panel is open, so each press plays the opposite pair of
		// animations; it starts false, so the first press opens it.
		if (!isClick) {
			zongButton.GetComponent<Animator> ().Play ("Galvitec_FXZ_ZongButton");
			zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel");
			isClick=true;
		}else{
			zongButton.GetComponent<Animator> ().Play ("Galvitec_FXZ_ZongButton_Guan");
			zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel_Guan");
			isClick=false;
		}
	}
	
	public void CaiLiaoPanel(){
		Refresh ();
		// The step advances here at once, with no coroutine, and this method neither reopens
		// colliders nor plays bg.
		if (step == 0) {
				tiShiImage.SetActive (false);
				music.Stop ();
				music.clip = bg;
			lqmd.GetComponent<Galvitec_LQMD_MainManage>().CloseObjBoxCollider();
			liJiPanel.SetActive(true);
			lqmd.GetComponent<Galvitec_LQMD_MainManage>().StepNext();
		}
	}


	//系统控制
	public void XiTongButton(){
		if(!isXiTongClick){
				xiTongPanel.SetActive(true);
			isXiTongClick=true;}else{
				xiTongPanel.SetActive(false);
				isXiTongClick=false;
			}
	}

	//视频播放
	public void MoviePlay(){
		movie.SetActive (true);
	}

	//手动退出程序
	public void ExitButton(){
		exitPanel.SetActive (true);
	}
	public void ExitOkButton(){
		// Return runs before Quit on the shared SceneChangeUICtrl instance.
		SceneChangeUICtrl._instance.Return ();
		SceneChangeUICtrl._instance.Quit ();
	}
	public void ExitCancelButton(){
		exitPanel.SetActive (false);
	}



	//重做实验
	public void AgainButton(){
		againPanel.SetActive (true);
	}
	public void AgainOkButton(){
		// Reloading the scene builds fresh components, so MainManage's step and scores start over.
		Application.LoadLevel ("Galvitec_LQMD");
	}
	public void AgainCancelButton(){
		againPanel.SetActive (false);
	}


	//返回主菜单
	public void ReturnButton(){
		returnPanel.SetActive (true);
	}
	public void ReturnOkButton(){
		Application.LoadLevel(1);
	}
	public void ReturnCancelButton(){
		returnPanel.SetActive (false);
	}
	public void Shujucankao_fuchen(){	
		string path = Application.dataPath + "/xls/shili_fuchen.xlsx";
		string path2 = Application.dataPath + "/xls/shili_fuchen2.xlsx";
		
		FileInfo file = new FileInfo (path2);
		// File.Copy throws if the target exists, so any old copy is deleted first; a missing
		// source file also throws.
		if (file.Exists) {
			file.Delete();
			File.Copy (path, path2); 
			
		} else {
			System.IO.File.Copy(path,path2);
		}
		// Opens the copy through the desktop's file opener.
		Application.OpenURL(path2);
	}
	public void TiShiOKButton(){
			
			             // Music stops only when tiShiImage is inactive, and playOnAwake is
			             // cleared either way.
			             if (!tiShiImage.active) {
							music.Stop(); 
						}
			music.playOnAwake = false;
		}
	
}
