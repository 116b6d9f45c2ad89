/*
 * Runs three stages of a stepped simulation whose step counter lives in Galvitec_FXZ_MainManage
 * and is re-read before each action. At step 4 one of three buttons records a buShouJi option and
 * plays an animation. At step 7 a click on this object opens yaLiPanel, whose three buttons record
 * a yaLi option and play particles and a camera switch. Each of these choices ends in a coroutine
 * that shows a hint, calls StepNext and OpenObjBoxCollider, and plays music. At step 10
 * ReadOutButton exports a spreadsheet row chosen by the pair of stored options, so both choices
 * must be made before it.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using OfficeOpenXml;
using Microsoft;

public class Galvitec_FXZ_XunHuanBeng : MonoBehaviour {

	public GameObject fxz;
	/// <summary>
	/// Mirrors the manager's step and is only meaningful after Refresh has run.
	/// </summary>
	private int step = 0;
	public GameObject tiShiImage;
	public Text wenXin;
	public GameObject yaoJiPanel;
	public GameObject buShouJiZhenGuan;
	int buShouJiOption = 0;//加了第几个选项，从 1 开始记
	int yaLiOption = 0;//加了第几次，从 1 开始记  
	public GameObject liZi;
	public GameObject yaLiPanel;
	/// <summary>
	/// Set on the first step-7 click and never cleared here, so only that first click shows
	/// yaLiPanel and every later click hides it.
	/// </summary>
	bool isClick = false;
	public GameObject f_cam;
	public GameObject cam;
	public GameObject xunHuanShuiZhu;
	public GameObject light;
	public GameObject deng;
	public GameObject jianTou;
	public AudioClip bg;
	public AudioSource music;

	void Refresh(){
		// Re-read every frame and before each handler, because the step is owned by
		// Galvitec_FXZ_MainManage and advanced there.
		step = fxz.GetComponent<Galvitec_FXZ_MainManage> ().GetState ();//get the step
	}
	// Update is called once per frame
	void Update () {
		Refresh ();
		// The light object is active exactly while the shared step is 7.
		if (step == 7) {
			light.SetActive (true);
		} else {
			light.SetActive (false);
		}
	}
	/// <summary>
	/// The step is advanced only after the 3.5 s delay, so until then it is still 4 and the
	/// BuShouJiA buttons still pass their check.
	/// </summary>
	IEnumerator WaitBuShouJi()//wait for a few seconds
	{
		yield return new WaitForSeconds(3.5f);
		tiShiImage.SetActive (true);
		wenXin.text = "加入捕收剂后需搅拌两分钟，再加入起泡剂";
		fxz.GetComponent<Galvitec_FXZ_MainManage> ().StepNext ();
		fxz.GetComponent<Galvitec_FXZ_MainManage> ().OpenObjBoxCollider ();
		// Plays the AudioSource's current clip; it is set to bg only by the step-7 click in
		// OnMouseDown.
		music.Play ();
	}
	/// <summary>
	/// BuShouJiA1, A2 and A3 differ only in the option number 1, 2 or 3 they store for WriteExcel.
	/// </summary>
	public void BuShouJiA1(){
		Refresh ();
		if (step == 4) {
			yaoJiPanel.SetActive (false);
			buShouJiZhenGuan.GetComponent<Animator> ().Play ("Galvitec_FXZ_BuShouJi");
			buShouJiOption = 1;
			StartCoroutine(WaitBuShouJi ());
		}
	}
	public void BuShouJiA2(){
		Refresh ();
		if (step == 4) {
			yaoJiPanel.SetActive (false);
			buShouJiZhenGuan.GetComponent<Animator> ().Play ("Galvitec_FXZ_BuShouJi");
			buShouJiOption = 2;
			StartCoroutine(WaitBuShouJi ());
		}
	}
	public void BuShouJiA3(){
		Refresh ();
		if (step == 4) {
			yaoJiPanel.SetActive (false);
			buShouJiZhenGuan.GetComponent<Animator> ().Play ("Galvitec_FXZ_BuShouJi");
			buShouJiOption = 3;
			StartCoroutine(WaitBuShouJi ());
		}
	}
	void OnMouseDown(){
		Refresh ();
		if (step == 7) {
			// The step-7 click stops the music and switches its clip to bg, so the Play at the end
			// of WaitYaLi uses bg.
			fxz.GetComponent<Galvitec_FXZ_MainManage> ().CloseObjBoxCollider ();
			jianTou.SetActive (false);
			tiShiImage.SetActive (false);
			music.Stop ();
			music.clip = bg;
			if (!isClick) {
				yaLiPanel.SetActive (true);
				isClick = true;
			} else {
				yaLiPanel.SetActive (false);
			}
		}
	}
	/// <summary>
	/// XunHuanYaLiB1, B2 and B3 differ only in the yaLiOption they store; each swaps f_cam for cam
	/// and starts the particle system before WaitYaLi.
	/// </summary>
	public void XunHuanYaLiB1(){
		Refresh ();
		if (step == 7) {
			deng.SetActive (true);
			yaLiPanel.SetActive (false);
			liZi.SetActive (true);
			liZi.GetComponent<ParticleSystem> ().Play ();
			f_cam.SetActive (false);
			cam.SetActive (true);
			xunHuanShuiZhu.SetActive (true);
			yaLiOption = 1;
			StartCoroutine (WaitYaLi ());
		}
	}
	public void XunHuanYaLiB2(){
		Refresh ();
		if (step == 7) {
			deng.SetActive (true);
			yaLiPanel.SetActive (false);
			liZi.SetActive (true);
			liZi.GetComponent<ParticleSystem> ().Play ();
			f_cam.SetActive (false);
			cam.SetActive (true);
			xunHuanShuiZhu.SetActive (true);
			yaLiOption = 2;
			StartCoroutine (WaitYaLi ());
		}
	}
	public void XunHuanYaLiB3(){
		Refresh ();
		if (step == 7) {
			deng.SetActive (true);
			yaLiPanel.SetActive (false);
			liZi.SetActive (true);
			liZi.GetComponent<ParticleSystem> ().Play ();
			f_cam.SetActive (false);
			cam.SetActive (true);
			xunHuanShuiZhu.SetActive (true);
			yaLiOption = 3;
			StartCoroutine (WaitYaLi ());
		}
	}
	/// <summary>
	/// Shows cam for 2 s, then returns to f_cam and waits 10 s more, so the hint and StepNext come
	/// 12 s after the button; the step stays 7 meanwhile.
	/// </summary>
	IEnumerator WaitYaLi()//wait for a few seconds
	{
		yield return new WaitForSeconds(2f);
		f_cam.SetActive (true);
		cam.SetActive (false);
		yield return new WaitForSeconds(10f);
		tiShiImage.SetActive (true);
		wenXin.text = "待有煤样流出后，进行过滤，干燥过程";
		fxz.GetComponent<Galvitec_FXZ_MainManage> ().StepNext ();
		fxz.GetComponent<Galvitec_FXZ_MainManage> ().OpenObjBoxCollider ();
		music.Play ();
	}
	/// <summary>
	/// Only at step 10: every export starts from a fresh copy of the template fxz.xlsx at
	/// fxz2.xlsx, is filled by WriteExcel, opened, and then the step advances.
	/// </summary>
	public void ReadOutButton(){
		Refresh ();
		if (step == 10) {
			tiShiImage.SetActive (false);
			music.Stop ();
			string templet = Application.dataPath + "/xls/fxz.xlsx";
			string target = Application.dataPath + "/xls/fxz2.xlsx";
			FileInfo file = new FileInfo(target);
			// File.Copy without an overwrite flag throws when the target exists, so an older
			// fxz2.xlsx is deleted first.
			if (file.Exists)
			{
				file.Delete();
				File.Copy(templet, target);
			}
			else
			{
				File.Copy(templet, target);
			}
			WriteExcel(target);
			// Opens the written file through the desktop's file opener.
			Application.OpenURL(target);
			fxz.GetComponent<Galvitec_FXZ_MainManage> ().StepNext ();
		}
	}
	/// <summary>
	/// Fills B7 to G7 of the first worksheet with strings: B and C follow buShouJiOption (1 gives
	/// 800/400, 2 gives 1000/450, 3 gives 1200/500), D follows yaLiOption (1 gives 0.14, 2 gives
	/// 0.16, 3 gives 0.18), and E to G are fixed per pair. For example options 2 and 3 give 1000,
	/// 450, 0.18, 7.95, 52.19, 25.94.
	/// </summary>
	public void WriteExcel(string outputPath)
	{
		FileInfo newFile = new FileInfo(outputPath);
		using (ExcelPackage package = new ExcelPackage(newFile))
		{
			ExcelWorksheet worksheet = package.Workbook.Worksheets[1];
			// The nine tests are disjoint, so at most one branch writes and saves; if either
			// option is still 0, nothing is saved and the file stays a plain template copy.
			if (buShouJiOption == 1 && yaLiOption == 1) 
			{
				worksheet.Cells["B7"].Value ="800";
				worksheet.Cells["C7"].Value ="400";
				worksheet.Cells["D7"].Value ="0.14";
				worksheet.Cells["E7"].Value ="6.66";
				worksheet.Cells["F7"].Value ="46.53";
				worksheet.Cells["G7"].Value ="25.86";
				package.Save();
			}
			if (buShouJiOption == 1 && yaLiOption == 2) 
			{
				worksheet.Cells["B7"].Value ="800";
				worksheet.Cells["C7"].Value ="400";
				worksheet.Cells["D7"].Value ="0.16";
				worksheet.Cells["E7"].Value ="7.01";
				worksheet.Cells["F7"].Value ="48.90";
				worksheet.Cells["G7"].Value ="25.92";
				package.Save();
			}
			if (buShouJiOption == 1 && yaLiOption == 3) 
			{
				worksheet.Cells["B7"].Value ="800";
				worksheet.Cells["C7"].Value ="400";
				worksheet.Cells["D7"].Value ="0.18";
				worksheet.Cells["E7"].Value ="7.68";
				worksheet.Cells["F7"].Value ="49.66";
				worksheet.Cells["G7"].Value ="25.89";
				package.Save();
			}if (buShouJiOption == 2 && yaLiOption == 1) 
			{
				worksheet.Cells["B7"].Value ="1000";
				worksheet.Cells["C7"].Value ="450";
				worksheet.Cells["D7"].Value ="0.14";
				worksheet.Cells["E7"].Value ="6.74";
				worksheet.Cells["F7"].Value ="48.12";
				worksheet.Cells["G7"].Value ="25.93";
				package.Save();
			}
			if (buShouJiOption == 2 && yaLiOption == 2) 
			{
				worksheet.Cells["B7"].Value ="1000";
				worksheet.Cells["C7"].Value ="450";
				worksheet.Cells["D7"].Value ="0.16";
				worksheet.Cells["E7"].Value ="7.27";
				worksheet.Cells["F7"].Value ="51.87";
				worksheet.Cells["G7"].Value ="25.97";
				package.Save();
			}
			if (buShouJiOption == 2 && yaLiOption == 3) 
			{
				worksheet.Cells["B7"].Value ="1000";
				worksheet.Cells["C7"].Value ="450";
				worksheet.Cells["D7"].Value ="0.18";
				worksheet.Cells["E7"].Value ="7.95";
				worksheet.Cells["F7"].Value ="52.19";
				worksheet.Cells["G7"].Value ="25.94";
				package.Save();
			}if (buShouJiOption == 3 && yaLiOption == 1) 
			{
				worksheet.Cells["B7"].Value ="1200";
				worksheet.Cells["C7"].Value ="500";
				worksheet.Cells["D7"].Value ="0.14";
				worksheet.Cells["E7"].Value ="6.86";
				worksheet.Cells["F7"].Value ="50.84";
				worksheet.Cells["G7"].Value ="25.97";
				package.Save();
			}
			if (buShouJiOption == 3 && yaLiOption == 2) 
			{
				worksheet.Cells["B7"].Value ="1200";
				worksheet.Cells["C7"].Value ="500";
				worksheet.Cells["D7"].Value ="0.16";
				worksheet.Cells["E7"].Value ="7.48";
				worksheet.Cells["F7"].Value ="52.92";
				worksheet.Cells["G7"].Value ="25.96";
				package.Save();
			}
			if (buShouJiOption == 3 && yaLiOption == 3) 
			{
				worksheet.Cells["B7"].Value ="1200";
				worksheet.Cells["C7"].Value ="500";
				worksheet.Cells["D7"].Value ="0.18";
				worksheet.Cells["E7"].Value ="8.03";
				worksheet.Cells["F7"].Value ="53.36";
				worksheet.Cells["G7"].Value ="25.91";
				package.Save();
			}

		}
	}

}
