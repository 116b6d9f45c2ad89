/*
 * Runs two stages of a stepped simulation whose step is read from Galvitec_LQMD_MainManage. Button
 * handlers walk a panel chain: a miduxuanze button shows one zhiliang panel, and a zhiliang button
 * swaps it for one huifen panel. Midu stores a string key and Getint an int key; at step 1 Getint
 * uses them to read values from fuchenshuju.xml, writes header cells into a fresh copy of
 * templet.xlsx, opens a view copy and advances the step. At step 8 a click on this object shows
 * the pen and mei objects, fills t1 to t8, writes the per-sample cells into that same copy and
 * advances again. Midu must run before Getint, since the lookups are keyed by vv.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using OfficeOpenXml;
using Microsoft;
using System.Xml;
using System;
using System.Collections.Generic;

public class Galvitec_LQMD_ChengZhong : MonoBehaviour {

	///<summary>
	///在GUI上显示信息的方法
	///</summary>
	private string txt = string.Empty;
	private string txt1 = string.Empty;
	public GameObject lqmd;//This is for the script about the main logic
	public GameObject panel_miduxuanze;// The panel to show when clicking on the model
	private int step = 0;//the step for the experment
	public Text t1;
	public Text t2;
	public Text t3;
	public Text t4;
	public Text t5;
	public Text t6;
	public Text t7;
	public Text t8;
	public GameObject can;
	/// <summary>
	/// The V_ strings are filled by GetValue, and each is empty when its XML node or attribute is
	/// absent.
	/// </summary>
	public string V_liji;
	public string V_zhiliang;
	public string V_chanlv;
	public string V_huifen;
	public string V_zl1;
	public string V_zl2;
	public string V_zl3;
	public string V_zl4;
	public string V_zl5;
	public string V_zl6;
	public string V_zl7;
	public string V_zl8;
	public string V_hf1;
	public string V_hf2;
	public string V_hf3;
	public string V_hf4;
	public string V_hf5;
	public string V_hf6;
	public string V_hf7;
	public string V_hf8;
	public GameObject zhiliang50_25;//the level panel 
	public GameObject zhiliang25_13;//the level panel 
	public GameObject zhiliang13_6;//the level panel 
	public GameObject zhiliang6_3;//the level panel 
	public GameObject zhiliang3_05;//the level panel 
	public GameObject huifen50_25_30;//the level panel 
	public GameObject huifen50_25_506;//the level panel 
	public GameObject huifen25_13_16;//the level panel 
	public GameObject huifen25_13_26;//the level panel 
	public GameObject huifen25_13_15;//the level panel 
	public GameObject huifen13_6_8;//the level panel 
	public GameObject huifen13_6_136;//the level panel 
	public GameObject huifen13_6_144;//the level panel 
	public GameObject huifen6_3_4;//the level panel 
	public GameObject huifen6_3_65;//the level panel 
	public GameObject huifen3_05_2;//the level panel 
	public GameObject huifen3_05_34;//the level panel 
	public GameObject huifen3_05_4;//the level panel 
	/// <summary>
	/// OnMouseDown activates indexes 0 to 7 of pen and mei, so each array needs at least eight
	/// entries.
	/// </summary>
	public GameObject[] pen;
	public GameObject[] mei;
	/// <summary>
	/// Turned into the zhiliang ID by prefixing "0": tt = 3 gives "03", while tt = 12 gives "012".
	/// </summary>
	public int tt=0;
	public string vv;
	/// <summary>
	/// Every object in aaa is deactivated when Getint runs at step 1.
	/// </summary>
	public List<GameObject> aaa;
	public GameObject tiShiImage;
	public Text wenXin;
	public AudioSource music;
	void Refresh(){
		step = lqmd.GetComponent<Galvitec_LQMD_MainManage> ().GetState ();
	}
	// Update is called once per frame
	void Update () {
		Refresh ();
		// Both components are enabled only at step 8, the step at which OnMouseDown acts on this
		// object.
		if (step == 8) {
			this.transform.GetComponent<SpectrumController> ().enabled = true;
			this.transform.GetComponent<HighlightableObject> ().enabled = true;
		}else{
			this.transform.GetComponent<SpectrumController> ().enabled = false;
			this.transform.GetComponent<HighlightableObject> ().enabled = false;
		}
	}
	void OnGUI()
	{
		if (txt != string.Empty)
		{
			GUILayout.TextField(txt);
		}
		if (txt1 != string.Empty) {
			GUILayout.TextField(txt1);
		}
	}
	////////////////////////////////////////////////////////
	//////miduxuanze的五个button //显示zhiliang面板
	////////////////////////////////////////////////////////
	public void mdxz50_25(){
		// The five mdxz methods have no step check; each hides the miduxuanze panel and shows the
		// matching zhiliang panel.
		panel_miduxuanze.SetActive (false);
		zhiliang50_25.SetActive (true);
	}
	public void mdxz25_13(){
		panel_miduxuanze.SetActive (false);
		zhiliang25_13.SetActive (true);
	}
	public void mdxz13_6(){
		panel_miduxuanze.SetActive (false);
		zhiliang13_6.SetActive (true);
	}
	public void mdxz6_3(){
		panel_miduxuanze.SetActive (false);
		zhiliang6_3.SetActive (true);
	}
	public void mdxz3_05(){
		panel_miduxuanze.SetActive (false);
		zhiliang3_05.SetActive (true);
	}
	////////////////////////////////////////////////////////
	//////zhiliang buttons //显示huifen面板
	////////////////////////////////////////////////////////
	public void Huifen50_25_30(){
		// Each Huifen method hides its parent zhiliang panel and shows one huifen panel; none
		// checks the step or stores a value.
		zhiliang50_25.SetActive (false);
		huifen50_25_30.SetActive (true);
	}
	public void Huifen50_25_506(){
		zhiliang50_25.SetActive(false);
		huifen50_25_506.SetActive(true);
	}
	public void Huifen25_13_16(){
		zhiliang25_13.SetActive (false);
		huifen25_13_16.SetActive (true);
	}
	public void Huifen25_13_26(){
		zhiliang25_13.SetActive (false);
		huifen25_13_26.SetActive (true);
	}
	public void Huifen25_13_15(){
		zhiliang25_13.SetActive (false);
		huifen25_13_15.SetActive (true);
	}
	public void Huifen13_6_8(){
		zhiliang13_6.SetActive (false);
		huifen13_6_8.SetActive (true);
	}
	public void Huifen13_6_136(){
		zhiliang13_6.SetActive (false);
		huifen13_6_136.SetActive (true);
	}
	public void Huifen13_6_144(){
		zhiliang13_6.SetActive (false);
		huifen13_6_144.SetActive (true);
	}
	public void Huifen6_3_4(){
		zhiliang6_3.SetActive (false);
		huifen6_3_4.SetActive (true);
	}
	public void Huifen6_3_65(){
		zhiliang6_3.SetActive (false);
		huifen6_3_65.SetActive (true);
	}
	public void Huifen3_05_2(){
		zhiliang3_05.SetActive (false);
		huifen3_05_2.SetActive (true);
	}
	public void Huifen3_05_34(){
		zhiliang3_05.SetActive (false);
		huifen3_05_34.SetActive (true);
	}
	public void Huifen3_05_4(){
		zhiliang3_05.SetActive (false);
		huifen3_05_4.SetActive (true);
	}
	public void Getint(int t){
		// tt is stored even when the step is not 1, so a later step-1 call can be keyed by an
		// earlier value.
		tt = t;
		Refresh ();
		if (step == 1) {
			string templet = Application.dataPath + "/xls/templet.xlsx";
			string target = Application.dataPath + "/xls/templet2.xlsx";
			FileInfo file = new FileInfo (target);
			// Deleted first because File.Copy without an overwrite flag throws when the target
			// exists; each step-1 run thus starts from the template.
			if (file.Exists) {
				file.Delete ();
			}
			File.Copy (templet, target);
			for (int i = 0; i < aaa.Count; i++) {
				aaa [i].SetActive (false);
			}
			// GetValue must run before WriteExcel, which only copies the V_ fields into cells; if
			// Midu never ran, vv is null and the lookups search for an empty ID.
			GetValue (vv);
			WriteExcel (target);
			// A copy is opened, since the program that shows it may keep it open and templet2.xlsx
			// is written again at step 8.
			string view = Application.dataPath + "/xls/templet1.xlsx";
			// The true flag lets an older view copy be replaced.
			File.Copy (target, view, true);
			Application.OpenURL(view);
			//这里是按下选择题目里的某个液体执行的两个步骤
			lqmd.GetComponent<Galvitec_LQMD_MainManage> ().StepNext ();
			lqmd.GetComponent<Galvitec_LQMD_MainManage> ().OpenObjBoxCollider ();
			tiShiImage.SetActive (true);
			wenXin.text = "进行煤样冲洗，然后将煤样放入缓冲液中";
			music.Play ();
		}

	}
	public void Midu(string value){
		vv = value;
	}
	void OnMouseDown(){
		Refresh ();
		if (step == 8) {
			tiShiImage.SetActive (false);
			music.Stop ();
			// StepNext is called first, so the step has already moved past 8 while the objects and
			// texts below are set.
			lqmd.GetComponent<Galvitec_LQMD_MainManage> ().StepNext ();
			pen [0].SetActive (true);
			pen [1].SetActive (true);
			pen [2].SetActive (true);
			pen [3].SetActive (true);
			pen [4].SetActive (true);
			pen [5].SetActive (true);
			pen [6].SetActive (true);
			pen [7].SetActive (true);
			mei [0].SetActive (true);
			mei [1].SetActive (true);
			mei [2].SetActive (true);
			mei [3].SetActive (true);
			mei [4].SetActive (true);
			mei [5].SetActive (true);
			mei [6].SetActive (true);
			mei [7].SetActive (true);
			can.SetActive (true);



			// t1 to t8 show the eight zl values read at step 1; they stay empty if Getint never
			// ran at step 1.
			t1.text = V_zl1;
			t2.text = V_zl2;
			t3.text = V_zl3;
			t4.text = V_zl4;
			t5.text = V_zl5;
			t6.text = V_zl6;
			t7.text = V_zl7;
			t8.text = V_zl8;


			// Writes into the templet2.xlsx created at step 1, so the header cells written then
			// are kept alongside the sample cells.
			string target = Application.dataPath + "/xls/templet2.xlsx";
			WriteExcel_Chengzhong(target);
			Application.OpenURL(target);
		}
	}
	/// <summary>
	/// Makes twenty lookups (four header values, eight zl and eight hf), each reloading
	/// fuchenshuju.xml from disk; zl and hf IDs run "001" to "008".
	/// </summary>
	public void GetValue(string z){
		
		V_liji = GetNameByNumericID (z);
		V_zhiliang = GetNameByNumericID_zhiliang (z, "0" + tt);
		V_chanlv = GetName_chanlv (z, "0" + tt);
		V_huifen = GetName_huifen (z, "0" + tt);
		V_zl1 = GetNameByNumericID_zl (z, "0"+tt, "001");
		V_zl2 = GetNameByNumericID_zl (z, "0"+tt, "002");
		V_zl3 = GetNameByNumericID_zl (z, "0"+tt, "003");
		V_zl4 = GetNameByNumericID_zl (z, "0"+tt, "004");
		V_zl5 = GetNameByNumericID_zl (z, "0"+tt, "005");
		V_zl6 = GetNameByNumericID_zl (z, "0"+tt, "006");
		V_zl7 = GetNameByNumericID_zl (z, "0"+tt, "007");
		V_zl8 = GetNameByNumericID_zl (z, "0"+tt, "008");
		V_hf1 = GetNameByNumericID_hf (z, "0" + tt, "001");
		V_hf2 = GetNameByNumericID_hf (z, "0" + tt, "002");
		V_hf3 = GetNameByNumericID_hf (z, "0" + tt, "003");
		V_hf4 = GetNameByNumericID_hf (z, "0" + tt, "004");
		V_hf5 = GetNameByNumericID_hf (z, "0" + tt, "005");
		V_hf6 = GetNameByNumericID_hf (z, "0" + tt, "006");
		V_hf7 = GetNameByNumericID_hf (z, "0" + tt, "007");
		V_hf8 = GetNameByNumericID_hf (z, "0" + tt, "008");
	}
	/// <summary>
	/// Returns the cap attribute of the LijiList whose ID equals lijiID, or an empty string when no
	/// such element exists.
	/// </summary>
	public string GetNameByNumericID(string lijiID)
	{
		string path = Application.dataPath + "/fuchenshuju.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.Load(path);
		XmlElement Fuxuanshuju = xmlDoc.DocumentElement;
		string Name = string.Empty;
		///指定到父节点
		XmlNode xn1 = Fuxuanshuju.SelectSingleNode("/Fuxuanshuju/LijiList [@ID='" + lijiID + "']");
		XmlElement xe1 = (XmlElement)xn1;
		if (xe1 != null) {
			Name = xe1.GetAttribute ("cap");
		}
		return Name;
	}
	/// <summary>
	/// Returns the Num attribute of the Zhiliang child with the given ID under that LijiList, or
	/// empty.
	/// </summary>
	public string GetNameByNumericID_zhiliang(string lijiID,string zhiliangID)
	{
		string path = Application.dataPath + "/fuchenshuju.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.Load(path);
		XmlElement Fuxuanshuju = xmlDoc.DocumentElement;
		string Name = string.Empty;
		///指定到父节点
		XmlNode xn1 = Fuxuanshuju.SelectSingleNode("/Fuxuanshuju/LijiList[@ID='" + lijiID + "']/Zhiliang [@ID='"+zhiliangID+"']");
		XmlElement xe1 = (XmlElement)xn1;
		if (xe1 != null) {
			Name = xe1.GetAttribute ("Num");
		}

		return Name;
	}
	/// <summary>
	/// Returns the text attribute of the first chanlv child having one, under the selected
	/// Zhiliang, or empty.
	/// </summary>
	public string GetName_chanlv(string lijiID,string zhiliangID)
	{
		string path = Application.dataPath + "/fuchenshuju.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.Load(path);
		XmlElement Fuxuanshuju = xmlDoc.DocumentElement;
		string Name = string.Empty;
		///指定到父节点
		XmlNode xn1 = Fuxuanshuju.SelectSingleNode("/Fuxuanshuju/LijiList[@ID='" + lijiID + "']/Zhiliang[@ID='"+zhiliangID+"']/chanlv [@text]");
		XmlElement xe1 = (XmlElement)xn1;
		if (xe1 != null) {
			Name = xe1.GetAttribute ("text");
		}

		return Name;
	}
	/// <summary>
	/// Returns the value attribute of the first huifen child having one, under the selected
	/// Zhiliang, or empty.
	/// </summary>
	public string GetName_huifen(string lijiID,string zhiliangID)
	{
		string path = Application.dataPath + "/fuchenshuju.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.Load(path);
		XmlElement Fuxuanshuju = xmlDoc.DocumentElement;
		string Name = string.Empty;
		///指定到父节点
		XmlNode xn1 = Fuxuanshuju.SelectSingleNode("/Fuxuanshuju/LijiList[@ID='" + lijiID + "']/Zhiliang[@ID='"+zhiliangID+"']/huifen [@value]");
		XmlElement xe1 = (XmlElement)xn1;
		if (xe1 != null) {
			Name = xe1.GetAttribute ("value");
		}
			
		return Name;
	}
	/// <summary>
	/// Returns the Num attribute of the zl element with ID zlID under the selected Zhiliang, or
	/// empty.
	/// </summary>
	public string GetNameByNumericID_zl(string lijiID,string zhiliangID,string zlID)
	{
		string path = Application.dataPath + "/fuchenshuju.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.Load(path);
		XmlElement Fuxuanshuju = xmlDoc.DocumentElement;
		string Name = string.Empty;
		///指定到父节点
		XmlNode xn1 = Fuxuanshuju.SelectSingleNode("/Fuxuanshuju/LijiList[@ID='" + lijiID + "']/Zhiliang[@ID='"+zhiliangID+"']/zl [@ID='"+zlID+"']");
		XmlElement xe1 = (XmlElement)xn1;
		if (xe1 != null) {
			Name = xe1.GetAttribute ("Num");
		}
		return Name;
	}
	/// <summary>
	/// Returns the Num attribute of the hf element with ID hfID under the selected Zhiliang, or
	/// empty.
	/// </summary>
	public string GetNameByNumericID_hf(string lijiID,string zhiliangID,string hfID)
	{
		string path = Application.dataPath + "/fuchenshuju.xml";
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.Load(path);
		XmlElement Fuxuanshuju = xmlDoc.DocumentElement;
		string Name = string.Empty;
		///指定到父节点
		XmlNode xn1 = Fuxuanshuju.SelectSingleNode("/Fuxuanshuju/LijiList[@ID='" + lijiID + "']/Zhiliang[@ID='"+zhiliangID+"']/hf [@ID='"+hfID+"']");
		XmlElement xe1 = (XmlElement)xn1;
		if (xe1 != null) {
			Name = xe1.GetAttribute ("Num");
		}
		return Name;
	}
	/// <summary>
	/// The first package is opened only to check that the file can be read and is disposed at once; a
	/// failure is shown through txt1, but the using block below still runs and will throw the same
	/// error.
	/// </summary>
	public void WriteExcel(string outputPath)
	{
		FileInfo newFile = new FileInfo (outputPath);
		try{
			ExcelPackage xlsx1 = new ExcelPackage(newFile);
			xlsx1.Dispose();
		}catch(Exception ex){
			txt1 = "TTTTTTTTTTTTT   "+outputPath+"  "+ex.ToString ();
		}
		using (ExcelPackage package = new ExcelPackage(newFile))
		{
			// Header cells: C1 gets the LijiList cap, G1 the chanlv text, J1 the huifen value and
			// D2 the Zhiliang Num.
			ExcelWorksheet worksheet = package.Workbook.Worksheets[1];
			worksheet.Cells["C1"].Value = V_liji;
			worksheet.Cells["G1"].Value = V_chanlv;	
			worksheet.Cells["J1"].Value = V_huifen;	
			worksheet.Cells["D2"].Value = V_zhiliang;

			package.Save();

		}
	}
	/// <summary>
	/// Sample n goes to row n + 4: V_zl1 to V_zl8 fill C5 to C12 and V_hf1 to V_hf8 fill F5 to F12,
	/// all as strings.
	/// </summary>
	public void WriteExcel_Chengzhong(string outputPath)
	{
		FileInfo newFile = new FileInfo(outputPath);
		using (ExcelPackage package = new ExcelPackage(newFile))
		{
			ExcelWorksheet worksheet = package.Workbook.Worksheets[1];
			worksheet.Cells["C5"].Value = V_zl1;
			worksheet.Cells["C6"].Value = V_zl2;
			worksheet.Cells["C7"].Value = V_zl3;
			worksheet.Cells["C8"].Value = V_zl4;
			worksheet.Cells["C9"].Value = V_zl5;
			worksheet.Cells["C10"].Value = V_zl6;
			worksheet.Cells["C11"].Value = V_zl7;
			worksheet.Cells["C12"].Value = V_zl8;
			worksheet.Cells["F5"].Value = V_hf1;
			worksheet.Cells["F6"].Value = V_hf2;
			worksheet.Cells["F7"].Value = V_hf3;
			worksheet.Cells["F8"].Value = V_hf4;
			worksheet.Cells["F9"].Value = V_hf5;
			worksheet.Cells["F10"].Value = V_hf6;
			worksheet.Cells["F11"].Value = V_hf7;
			worksheet.Cells["F12"].Value = V_hf8;
			package.Save();

		}
	}
	
}
