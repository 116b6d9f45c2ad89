/*
 * Runs the scene's buttons and its spreadsheet output. Most handlers only toggle panels or change
 * scenes; the step-bound ones check the manager's step first. At step 0 the user picks a sample
 * with Bt1 to Bt11, which sets hfid_value and calls Cailiao. Cailiao copies the template workbook
 * to fbsf_2.xlsx, reads that sample's values from fenbushifangshuju.xml into the V_ fields, writes
 * the sample value, opens a viewing copy and plays two camera sequences before the step moves to
 * 1. At step 29 Shuju writes all thirteen V_ values into fbsf_2.xlsx, opens it and advances the
 * step to 30.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml;
using UnityEngine.UI;
using System.IO;
using OfficeOpenXml;
using System.Diagnostics;

public class Galvitec_FBSF_UICtrl : MonoBehaviour {
	
	public GameObject fbsf;
	private int step;
	public GameObject tiShiImage;
	public Text wenXin;

	public GameObject zongPanel;
    public GameObject zongButton;
    
	public GameObject shiYanPanel;
	/// <summary>
	/// Whether the zong panel is open, so ZongKaiGuanButton alternates between the open and close
	/// animations.
	/// </summary>
	private bool isClick = false;
	private bool isShiYanButtonClick = false;
	private bool isXiTongClick = false;
	public GameObject exitPanel;
    public GameObject againPanel;
    public GameObject returnPanel;
    public GameObject xiTongPanel;
	public AudioClip bg;
	public AudioSource music;
	public GameObject movie;
	public GameObject camera_F;
	public GameObject camera_taicheng;
	public GameObject camera_yaoji;
	public GameObject taicheng;
	public GameObject yaoji;


	#region 变量
	/// <summary>
	/// Values read from the XML for the chosen sample; they are kept as strings and written to the
	/// workbook as strings.
	/// </summary>
	public string V_huifen;
	public string V_zl1;
	public string V_zl2;
	public string V_zl3;
	public string V_zl4;
	public string V_zl5;
	public string V_zl6;
	public string V_hf1;
	public string V_hf2;
	public string V_hf3;
	public string V_hf4;
	public string V_hf5;
	public string V_hf6;
	#endregion
	/// <summary>
	/// Sample number set by Bt1 to Bt11, used as the Huifen ID attribute in every XML lookup.
	/// </summary>
	public int hfid_value;
	public GameObject huifenxuanze;
	private bool isCaiLiaoClick = false;

	void Refresh()
	{
		step = fbsf.GetComponent <Galvitec_FBSF_MainManage>().GetState();
	}

	// Update is called once per frame
	void Update () {
	}

	#region 影片开始
	public void MoviePlay(){
		movie.SetActive(true);
	}
	#endregion

	#region 退出弹窗，确定退出，取消退出
	public void ExitButton()
	{
		exitPanel.SetActive(true);
	}
	
	public void ExitOkButton()
	{
		// Both calls go through the shared SceneChangeUICtrl instance, with Return before Quit.
		SceneChangeUICtrl._instance.Return();
		SceneChangeUICtrl._instance.Quit();
	}
	
	public void ExitCancelButton()
	{
		exitPanel.SetActive(false);
	}
	#endregion

	#region 再试一次弹窗，确定再试，取消再次尝试
	public void AgainButton()
	{
		againPanel.SetActive(true);
	}
	
	public void AgainOkButton()
	{
		Application.LoadLevel("Galvitec_FBSF");
	}
	
	public void AgainCancelButton()
	{
		againPanel.SetActive(false);
	}
	#endregion
	
	#region 返回弹窗，确定返回，取消返回
	public void ReturnButton()
	{
		returnPanel.SetActive(true);
	}
	public void ReturnOkButton()
	{
		SceneChangeUICtrl._instance.Return();
		// Loads by build index 1, unlike AgainOkButton, which loads a scene by name.
		Application.LoadLevel(1);
	}
	public void ReturnCancelButton()
	{
		returnPanel.SetActive(false);
	}
	#endregion

    #region 系统思路
    public void XiTongButton()
    {
		if(!isXiTongClick)
		{
			xiTongPanel.SetActive(true);
			isXiTongClick = true;
		}
		else
		{
			xiTongPanel.SetActive(false);
			isXiTongClick = false;
		}
	} 
	#endregion

    #region 训练要求
    public void ZongKaiGuanButton()
    {
		if(!isClick)
		{
			zongButton.GetComponent<Animator>().Play("Galvitec_FBSF_ZongButton_Kai");
			zongPanel.GetComponent<Animator>().Play("Galvitec_ZongPanel_Kai");
			isClick = true;	
		}
		else
		{
			// Closing the zong panel also hides shiYanPanel, so it does not stay open on its own.
			shiYanPanel.SetActive(false);
			zongButton.GetComponent<Animator>().Play("Galvitec_FBSF_ZongButton_Guan");
			zongPanel.GetComponent<Animator>().Play("Galvitec_ZongPanel_Guan");
			isClick = false;
		}
	}
	public void ShiYanButton()
    {
		// This toggle reads the panel's own active state instead of a bool field.
		if(!shiYanPanel.active)
		{
			shiYanPanel.SetActive(true);
		}
		else
		{
			shiYanPanel.SetActive(false);
		}
	} 
	#endregion

	//材料选择
	public void Cailiao1()
	{
		Refresh();
		// Only at step 0: the prompt is hidden and the colliders are closed before the sample list
		// appears, and they stay closed until cailiao reopens them.
		if (step == 0)
		{
			tiShiImage.SetActive(false);
			fbsf.GetComponent <Galvitec_FBSF_MainManage>().CloseObjBoxCollider();			
			if (!isCaiLiaoClick) {
				huifenxuanze.SetActive(true);
				fbsf.GetComponent <Galvitec_FBSF_MainManage>().CloseObjBoxCollider();	
			}else{
				huifenxuanze.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Bt1 to Bt11 each hide the list, set hfid_value to their own number and call Cailiao, which
	/// does nothing unless the step is still 0.
	/// </summary>
	public void Bt1()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 1;
		Cailiao();
		
	}
	public void Bt2()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 2;
		Cailiao();
	}
	public void Bt3()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 3;
		Cailiao();
	}
	public void Bt4()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 4;
		Cailiao();
	}
	public void Bt5()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 5;
		Cailiao();
	}
	public void Bt6()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 6;
		Cailiao();
	}
	public void Bt7()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 7;
		Cailiao();
	}
	public void Bt8()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 8;
		Cailiao();
	}
	public void Bt9()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 9;
		Cailiao();
	}
	public void Bt10()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 10;
		Cailiao();
	}
	public void Bt11()
	{
		huifenxuanze.SetActive(false);
		hfid_value = 11;
		Cailiao();
	}
	
	/// <summary>
	/// With hfid_value 3 this reads Huifen ID '3', then its zl children '01' to '06' and its hf
	/// children '07' to '012'. The IDs are literal text, so '010' must match the XML attribute
	/// exactly.
	/// </summary>
	public void GetValue(){
		V_huifen = GetNameByNumericID_huifen(""+hfid_value);
		
		V_zl1 = GetNameByNumericID_zl(""+hfid_value , "01");
		V_zl2 = GetNameByNumericID_zl(""+hfid_value , "02");
		V_zl3 = GetNameByNumericID_zl(""+hfid_value , "03");
		V_zl4 = GetNameByNumericID_zl(""+hfid_value , "04");
		V_zl5 = GetNameByNumericID_zl(""+hfid_value , "05");
		V_zl6 = GetNameByNumericID_zl(""+hfid_value , "06");

		V_hf1 = GetNameByNumericID_hf(""+hfid_value , "07");
		V_hf2 = GetNameByNumericID_hf(""+hfid_value , "08");
		V_hf3 = GetNameByNumericID_hf(""+hfid_value , "09");
		V_hf4 = GetNameByNumericID_hf(""+hfid_value , "010");
		V_hf5 = GetNameByNumericID_hf(""+hfid_value , "011");
		V_hf6 = GetNameByNumericID_hf(""+hfid_value , "012");
	}
	
	/// <summary>
	/// Each lookup loads the whole XML file again from Application.dataPath, with XmlResolver
	/// cleared, and returns the empty string when no node matches.
	/// </summary>
	public string GetNameByNumericID_huifen(string HuifenID)
	{
		string path = Application.dataPath + "/fenbushifangshuju.xml";
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(path);
		XmlElement xmlElem = xmlDoc.DocumentElement;
		string returnStr = string.Empty;
		XmlNode xn = xmlElem.SelectSingleNode("/Fenbushifang/Huifen[@ID='" + HuifenID + "']");
		XmlElement xe = (XmlElement)xn;
		if (xe != null)
			returnStr = xe.GetAttribute("value");
		return returnStr;
	}
	public string GetNameByNumericID_zl(string HuifenID ,string zlID)
	{
		string path = Application.dataPath + "/fenbushifangshuju.xml";
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(path);
		XmlElement xmlElem = xmlDoc.DocumentElement;
		string returnStr = string.Empty;
		// zl nodes give their Num attribute, hf nodes their text attribute, and the Huifen node
		// its value attribute.
		XmlNode xn = xmlElem.SelectSingleNode("/Fenbushifang/Huifen[@ID='" + HuifenID + "']/zl[@ID='" + zlID + "']");
		XmlElement xe = (XmlElement)xn;
		if (xe != null)
			returnStr = xe.GetAttribute("Num");
		return returnStr;
	}
	public string GetNameByNumericID_hf(string HuifenID ,string hfID)
	{
		string path = Application.dataPath + "/fenbushifangshuju.xml";
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(path);
		
		XmlElement xmlElem = xmlDoc.DocumentElement;
		string returnStr = string.Empty;
		XmlNode xn = xmlElem.SelectSingleNode("/Fenbushifang/Huifen[@ID='" + HuifenID + "']/hf[@ID='" + hfID + "']");
		XmlElement xe = (XmlElement)xn;
		if (xe != null)
			returnStr = xe.GetAttribute("text");
		return returnStr;
	}
	/// <summary>
	/// Opens the existing workbook at outputPath, writes the sample value into K8 of the worksheet
	/// at index 1 and saves it in place.
	/// </summary>
	public void WriteExcel(string outputPath)
	{
		FileInfo fileInfo = new FileInfo(outputPath);
		using (ExcelPackage pck = new ExcelPackage(fileInfo))
		{
			ExcelWorksheet workSheet = pck.Workbook.Worksheets[1];
			workSheet.Cells["K8"].Value = V_huifen;
			pck.Save();
		}
	}
	/// <summary>
	/// Writes K8 again, plus the zl values to D14 to D19 and the hf values to F14 to F19, so V_zl1
	/// and V_hf1 share row 14.
	/// </summary>
	public void WriteExcel_shuju(string outputPath)
	{
		FileInfo fileInfo = new FileInfo(outputPath);
		using (ExcelPackage pck = new ExcelPackage(fileInfo))
		{
			ExcelWorksheet workSheet = pck.Workbook.Worksheets[1];
			workSheet.Cells["K8"].Value = V_huifen;
			workSheet.Cells["D14"].Value = V_zl1;
			workSheet.Cells["D15"].Value = V_zl2;
			workSheet.Cells["D16"].Value = V_zl3;
			workSheet.Cells["D17"].Value = V_zl4;
			workSheet.Cells["D18"].Value = V_zl5;
			workSheet.Cells["D19"].Value = V_zl6;
			workSheet.Cells["F14"].Value = V_hf1;
			workSheet.Cells["F15"].Value = V_hf2;
			workSheet.Cells["F16"].Value = V_hf3;
			workSheet.Cells["F17"].Value = V_hf4;
			workSheet.Cells["F18"].Value = V_hf5;
			workSheet.Cells["F19"].Value = V_hf6;
			pck.Save();
		}
	}

	//材料选择
	public void Cailiao()
	{
		Refresh();
		if (step == 0) 
		{
			music.Stop ();
			music.clip = bg;
			// The template fbsf.xlsx is never written; every run starts from a fresh copy. The
			// delete comes first because this File.Copy overload fails if the target exists.
			string input = Application.dataPath + "/xls/fbsf.xlsx";
			string output = Application.dataPath + "/xls/fbsf_2.xlsx";
			FileInfo fileInfo = new FileInfo( output );
			if ( fileInfo.Exists )
			{
				fileInfo.Delete();
				File.Copy( input , output );
			}
			else
			{
				File.Copy( input , output );
			}
			// GetValue must run before WriteExcel, which writes V_huifen.
			GetValue();
			WriteExcel(output);
			// Opens a copy through the desktop's file opener: the program that shows it may keep it
			// open, and fbsf_2.xlsx is written again at step 29.
			string view = Application.dataPath + "/xls/fbsf_1.xlsx";
			File.Copy( output , view , true );
			Application.OpenURL(view);
			StartCoroutine(cailiao());
		}
	}
	/// <summary>
	/// Shows the taicheng camera and animation for 10.3 s, then yaoji for 20.3 s, then camera_F.
	/// After another 0.1 s, about 30.7 s in all, step 0 becomes 1, the colliders open and the first
	/// prompt plays with bg.
	/// </summary>
	IEnumerator cailiao()
	{	
		camera_F.SetActive(false);
		camera_taicheng.SetActive(true);
		taicheng.GetComponent<Animator>().Play("Take 001");
		yield return new WaitForSeconds(10.3f);
		camera_taicheng.SetActive(false);
		camera_yaoji.SetActive(true);
		yaoji.GetComponent<Animator>().Play("Take 001");
		yield return new WaitForSeconds(20.3f);
		camera_yaoji.SetActive(false);
		camera_F.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
		fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
		tiShiImage.SetActive(true);
		wenXin.text = "请安装水槽并进行加水操作";
		music.Play ();
	}

	public void Shuju()
	{
		Refresh();
		// Relies on the V_ fields and fbsf_2.xlsx made during step 0; moving the step on to 30
		// makes a second press do nothing.
		if (step == 29) {
			tiShiImage.SetActive(false);
			music.Stop ();
			string output = Application.dataPath + "/xls/fbsf_2.xlsx";
			//方便数据输出
			WriteExcel_shuju(output);
			Application.OpenURL(output);
			fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
			print(V_huifen);
		}
	}

	//数据Excel打开
	public void Shujucankao_fenbushifang()
	{
		// Uses the same delete-then-copy pattern as Cailiao, at any step, so the opened file is
		// always a fresh copy of the template.
		string input = Application.dataPath + "/xls/shili_fenbushifang.xlsx";
		string output = Application.dataPath + "/xls/shili_fenbushifang2.xlsx";
		FileInfo fileInfo = new FileInfo( output );
		if ( fileInfo.Exists )
		{
			fileInfo.Delete();
			File.Copy( input , output );
		}
		else
		{
			File.Copy( input , output );
		}
		Application.OpenURL(output);
	}
	public void TiShiOKButton(){
		// The music stops only if the prompt is already hidden; playOnAwake is cleared on every
		// call.
		if (!tiShiImage.active) {
			music.Stop ();
		}
		music.playOnAwake = false;
}
}
