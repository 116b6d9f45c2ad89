/*
 * Runs the button-driven side of a step-based simulation whose step is held by the
 * Galvitec_TBS_MainManage on tbs. Handlers that check the step call Refresh first and move it on
 * through StepNext. CaoZuoButton at step 0 opens the selection panel. A MiDu_ handler sets
 * sheDingMiDu and miDuGroup, and a LiuLiang handler sets liuLiangGroup and starts WaitForLiZi,
 * whose timed sequence ends by setting isClick so that Update drives MiDuJi every frame.
 * DuQuShuJuButton at step 8 copies a template workbook, lets WriteExcel fill one row from the two
 * groups, and opens the result.
 */
using UnityEngine;
using System.Collections;
using OfficeOpenXml;
using System.IO;
using UnityEngine.UI;

public class Galvitec_TBS_UICtrl : MonoBehaviour {
    //总流程
    public GameObject tbs;

    //控制操作是否开始判断
    private int step;

    //提示界面
    public GameObject tiShiImage;
    //问心模版
    public Text wenXin;

    //弹出密度设置panel
    public GameObject miDuChangePanel;
    //流量设置panel
    public GameObject LiuLiangChangePanel;

    //text_输入设置的密度
    public Text miDuSheZhiText;
    //text_密度计密度
    public Text miDuText;

    //幕帘
    public GameObject muSai;
    public GameObject liZi;
    public GameObject liZi1;
    public GameObject liZi2;
    //加载哪个数据到excel_第几组数据
    private int miDuGroup;
    //加载哪个数据到excel_第几组数据
    private int liuLiangGroup;
    //预设好的密度
    private float sheDingMiDu;
    //现在的密度
    private float xianZaiMiDu = 1f;
    /// <summary>
    /// Change of xianZaiMiDu per second. MiDuJi flips its sign at each end of its band, so the sign
    /// gives the current direction. At 0.01, the climb from 1 to a target of 1.15 takes about 15
    /// seconds.
    /// </summary>
    private float speed = 0.01f;
    //密度控制面板
    public GameObject miDuImage1;
    public GameObject miDuImage2;
    //搅拌筒的流量开关
    public GameObject shuiZha;
    public GameObject xiaoTong;
    //水的动画
    public GameObject water;
    //密度计判断
    private bool isClick;
    //取样瓶
    public GameObject quYangPen;

    //读取数据按钮
    public GameObject shuJuButton;

    //总开关
    public GameObject zongButton;
    public GameObject zongPanel;
    /// <summary>
    /// False at start, so the first ZongKaiGuanButton press plays the opening clips and the next
    /// press plays the closing ones.
    /// </summary>
    private bool isZongKaiGuanClick;

    //退出panel
    public GameObject exitPanel;
    //重做panel
    public GameObject againPanel;
    //返回选择界面panel
    public GameObject returnPanel;

    //movie
    public GameObject movie;

    public GameObject floorButton;

    //音乐
    public AudioSource music;
    public AudioClip bg;
    public AudioClip bg2;

    /// <summary>
    /// Copies the manager's step into step; the handlers call it right before their step check
    /// because the step changes outside this class.
    /// </summary>
    private void Refresh()
	{
		step = tbs.GetComponent<Galvitec_TBS_MainManage>().GetState();
	}

    /// <summary>
    /// isClick is set only at the end of WaitForLiZi and nothing here clears it, so once the
    /// reading starts moving it keeps cycling.
    /// </summary>
    void Update() {
        //密度计
        if(isClick)
        {
            MiDuJi();
        }
    }

    public void ZongKaiGuanButton()
    {
        if(isZongKaiGuanClick == false)
        {
            zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton");
            zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel");
            isZongKaiGuanClick = true;
        }
        else
        {
            zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton_Guan");
            zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel_Guan");
            isZongKaiGuanClick = false;
        }
    }
	//开始操作
	public void CaoZuoButton()
	{
		// Colliders are closed while the selection panel is open, and each MiDu_ handler reopens
		// them. The clip is only assigned here; it starts playing after a pick.
		Refresh ();
		if(step == 0)
		{
            floorButton.SetActive(true);
			tiShiImage.SetActive(false);
			tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();
			//打开密度设置界面
			miDuChangePanel.SetActive(true);
            music.clip = bg;
		}
	}

	public void MiDu_1()
	{
		Refresh ();
		if(step == 0)
		{
			miDuChangePanel.SetActive(false);
			// miDuGroup is the first key WriteExcel uses to choose a row, and sheDingMiDu is the
			// upper turning point in MiDuJi.
			miDuGroup = 1;
			sheDingMiDu = 1.15f;
			tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();

			tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();

			miDuSheZhiText.text = sheDingMiDu.ToString();
			tiShiImage.SetActive(true);
			wenXin.text = "向搅拌桶内加水";
            music.Play();
        }
	}

	public void MiDu_2()
	{
		Refresh ();
		if(step == 0)
		{
			miDuChangePanel.SetActive(false);
			// As MiDu_1, with group 2 and a target of 1.25.
			miDuGroup = 2;
			sheDingMiDu = 1.25f;
			tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();
			
			tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
			
			miDuSheZhiText.text = sheDingMiDu.ToString();
			tiShiImage.SetActive(true);
			wenXin.text = "向搅拌桶内加水";
            music.Play();
        }
	}

	public void MiDu_3()
	{
		Refresh ();
		if(step == 0)
		{
			miDuChangePanel.SetActive(false);
			// As MiDu_1, with group 3 and a target of 1.35.
			miDuGroup = 3;
			sheDingMiDu = 1.35f;
			tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();
			
			tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
			
			miDuSheZhiText.text = sheDingMiDu.ToString();
			tiShiImage.SetActive(true);
			wenXin.text = "向搅拌桶内加水";
            music.Play();
        }
	}

	//密度计
	private void MiDuJi()
	{
		//初始密度1
		if(xianZaiMiDu >= 1 && xianZaiMiDu <= sheDingMiDu-0.05f)
		{
			// Below target minus 0.05 the reading only climbs; above that, the else branch also
			// checks the turning points. Trace with a target of 1.15 and a speed of 0.01: the
			// reading climbs from 1 to 1.10 here, reaches 1.15 in the else branch and turns, falls
			// back to 1.10 and turns again, and from then on swings between 1.10 and 1.15, about 5
			// seconds each way.
			xianZaiMiDu += speed * Time.deltaTime;
		}
		else
		{
			xianZaiMiDu += speed * Time.deltaTime;

			// At the top the direction reverses, the curtain opening clip plays, and WaitLiZi
			// shows liZi2 one second later. With a 5 second fall, that delay finishes well before
			// liZi2 is hidden at the bottom.
			if(xianZaiMiDu >= sheDingMiDu)
			{
				speed = -speed;
				//播放幕帘动画
				muSai.GetComponent<Animator>().Play ("Galvitec_TBS_MuSai_Kai");
				StartCoroutine (WaitLiZi ());
			}

			// At the bottom the direction reverses again, liZi2 is hidden and the closing clip
			// plays, so each swing repeats the open and close.
			if(xianZaiMiDu <= sheDingMiDu - 0.05f)
			{
				speed = -speed;
                liZi2.SetActive(false);
                muSai.GetComponent<Animator>().Play("Galvitec_TBS_MuSai_Guan");
            }
		}
		// Shown to two decimals, so 1.1234 appears as 1.12.
		miDuText.text = xianZaiMiDu.ToString("0.00");
	}

	private IEnumerator WaitLiZi()
	{
		yield return new WaitForSeconds (1f);
        liZi2.SetActive(true);
		liZi2.GetComponent<ParticleSystem>().Play();
	}

	//流量开关
	public void LiuLiang1()
	{
		// liuLiangGroup is the second key for WriteExcel. These handlers do not check the step.
		// bg2 is assigned now and played at the end of WaitForLiZi.
		liuLiangGroup = 1;
		LiuLiangChangePanel.SetActive (false);
        music.clip = bg2;
		//打开流量开关动画
		shuiZha.GetComponent<Animator>().Play ("Galvitec_TBS_ShuiZha");

		StartCoroutine (WaitForLiZi ());
	}

	public void LiuLiang2()
	{
		liuLiangGroup = 2;
		LiuLiangChangePanel.SetActive (false);
        music.clip = bg2;
        //打开流量开关动画
        shuiZha.GetComponent<Animator>().Play ("Galvitec_TBS_ShuiZha");
		
		StartCoroutine (WaitForLiZi ());
	}

	public void LiuLiang3()
	{
		liuLiangGroup = 3;
		LiuLiangChangePanel.SetActive (false);
        music.clip = bg2;
        //打开流量开关动画
        shuiZha.GetComponent<Animator>().Play ("Galvitec_TBS_ShuiZha");
		
		StartCoroutine (WaitForLiZi ());
	}
    
	/// <summary>
	/// Timeline from the click: at 2 s the liZi particles and the xiaoTong animation start, and at
	/// 4 s the water animation plays. At 6 s liZi1 and both miDuImage objects appear, and at 6.5 s
	/// colliders reopen, the step advances, the prompt shows and isClick starts MiDuJi.
	/// </summary>
	private IEnumerator WaitForLiZi()
	{


        //搅拌桶搅拌动画
        //2s粒子，筒搅拌，动
        yield return new WaitForSeconds (2f);
        liZi.SetActive(true);
        ParticleSystem lizi = liZi.GetComponent<ParticleSystem>();
		lizi.Play ();
		xiaoTong.SetActive (true);
		xiaoTong.GetComponent<Animator>().Play ("Galvitec_TBS_xiaoTong_JiaoBan");

		//加流量
		//2s流量打开，水流动
		yield return new WaitForSeconds (2f);
		water.GetComponent<Animation>().Play();

		//水打入后开启粒子
		//2s之后主界面水开，液面升高，始终保持液位，浆液开，粒子，提示
		yield return new WaitForSeconds (2f);
        liZi1.SetActive(true);
        liZi1.GetComponent<ParticleSystem>().Play();
		miDuImage1.SetActive (true);
		miDuImage2.SetActive (true);
		
		yield return new WaitForSeconds (0.5f);
        tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();
        tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        isClick = true;
        //取样瓶
        quYangPen.SetActive(true);
        wenXin.text = "当密度达到设定值时，会自动开启密度控制器，请适时取样";
        music.Play();
	}

	/// <summary>
	/// Acts only at step 8. The step advances only after the copy, the write and the open have all
	/// run, so an exception from File.Copy, for example when tbs.xlsx is missing, leaves the step
	/// unchanged.
	/// </summary>
	public void DuQuShuJuButton()
	{
		Refresh ();
        if (step == 8)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            //得到原excel文件
            string Source = Application.dataPath + "/xls/tbs.xlsx";
            //得到新文件的路径
            string newfile = Application.dataPath + "/xls/tbs2.xlsx";
            //复制文件到新的路径
            FileInfo fi = new FileInfo(newfile);
            // File.Copy without an overwrite flag throws when the target exists, so any earlier
            // tbs2.xlsx is deleted first. The template file itself is only read.
            if (fi.Exists)
            {
                fi.Delete();
                File.Copy(Source, newfile);
            }
            else
            {
                File.Copy(Source, newfile);
            }

            //打开excel执行写入
            WriteExcel(newfile);

            //打开新的excel，以查看写入内容
            Application.OpenURL(newfile);

            tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
        }
	}

	/// <summary>
	/// Opens the copied workbook with EPPlus, writes five text values into B7 to F7 of
	/// Worksheets[1] from the branch matching both groups, and saves; the using block disposes the
	/// package. B7 repeats the chosen target, and C7 is 5, 10 or 15 for liuLiangGroup 1, 2 or 3. If
	/// either group is still 0, no branch matches and the file stays a plain copy of the template.
	/// </summary>
	public void WriteExcel(string outputPath)
	{
		FileInfo existingFile=new FileInfo(outputPath);
		using(ExcelPackage package=new ExcelPackage(existingFile))
		{
			ExcelWorksheet worksheet=package.Workbook.Worksheets[1];
			if(miDuGroup == 1 && liuLiangGroup == 1)
			{
				worksheet.Cells["B7"].Value = "1.15";
				worksheet.Cells["C7"].Value = "5";
				worksheet.Cells["D7"].Value = "7.15";
				worksheet.Cells["E7"].Value = "57.51";
				worksheet.Cells["F7"].Value = "28.24";
				package.Save ();
			}
			
			if(miDuGroup == 1 && liuLiangGroup == 2)
			{
				worksheet.Cells["B7"].Value = "1.15";
				worksheet.Cells["C7"].Value = "10";
				worksheet.Cells["D7"].Value = "8.31";
				worksheet.Cells["E7"].Value = "60.65";
				worksheet.Cells["F7"].Value = "29.04";
				package.Save ();
			}
			
			if(miDuGroup == 1 && liuLiangGroup == 3)
			{
				worksheet.Cells["B7"].Value = "1.15";
				worksheet.Cells["C7"].Value = "15";
				worksheet.Cells["D7"].Value = "9.73";
				worksheet.Cells["E7"].Value = "62.16";
				worksheet.Cells["F7"].Value = "29.14";
				package.Save ();
			}
			
			if(miDuGroup == 2 && liuLiangGroup == 1)
			{
				worksheet.Cells["B7"].Value = "1.25";
				worksheet.Cells["C7"].Value = "5";
				worksheet.Cells["D7"].Value = "8.21";
				worksheet.Cells["E7"].Value = "61.67";
				worksheet.Cells["F7"].Value = "28.24";
				package.Save ();
			}
			
			if(miDuGroup == 2 && liuLiangGroup == 2)
			{
				worksheet.Cells["B7"].Value = "1.25";
				worksheet.Cells["C7"].Value = "10";
				worksheet.Cells["D7"].Value = "8.94";
				worksheet.Cells["E7"].Value = "62.75";
				worksheet.Cells["F7"].Value = "27.85";
				package.Save ();
			}
			
			if(miDuGroup == 2 && liuLiangGroup == 3)
			{
				worksheet.Cells["B7"].Value = "1.25";
				worksheet.Cells["C7"].Value = "15";
				worksheet.Cells["D7"].Value = "9.97";
				worksheet.Cells["E7"].Value = "63.86";
				worksheet.Cells["F7"].Value = "27.90";
				package.Save ();
			}
			
			if(miDuGroup == 3 && liuLiangGroup == 1)
			{
				worksheet.Cells["B7"].Value = "1.35";
				worksheet.Cells["C7"].Value = "5";
				worksheet.Cells["D7"].Value = "8.92";
				worksheet.Cells["E7"].Value = "62.51";
				worksheet.Cells["F7"].Value = "27.81";
				package.Save ();
			}
			
			if(miDuGroup == 3 && liuLiangGroup == 2)
			{
				worksheet.Cells["B7"].Value = "1.35";
				worksheet.Cells["C7"].Value = "10";
				worksheet.Cells["D7"].Value = "9.39";
				worksheet.Cells["E7"].Value = "63.66";
				worksheet.Cells["F7"].Value = "27.40";
				package.Save ();
			}
			
			if(miDuGroup == 3 && liuLiangGroup == 3)
			{
				worksheet.Cells["B7"].Value = "1.35";
				worksheet.Cells["C7"].Value = "15";
				worksheet.Cells["D7"].Value = "10.16";
				worksheet.Cells["E7"].Value = "65.74";
				worksheet.Cells["F7"].Value = "28.12";
				package.Save ();
			}
		}
	}

	//退出
	public void ExitButton()
	{
		exitPanel.SetActive (true);
	}

	/// <summary>
	/// Return runs before Quit on the shared SceneChangeUICtrl instance.
	/// </summary>
	public void ExitOkButton()
	{
		SceneChangeUICtrl._instance.Return ();
		SceneChangeUICtrl._instance.Quit ();
	}

	public void ExitCancelButton()
	{
		exitPanel.SetActive (false);
	}

	//重做
	public void AgainButton()
	{
        againPanel.SetActive (true);
	}

	public void AgainOkButton()
	{
		// Reloading the scene by name recreates this component, so every field here starts over.
		Application.LoadLevel("Galvitec_TBS");
	}

	public void AgainCancelButton()
	{
		againPanel.SetActive (false);
	}

	//返回选择界面
	public void ReturnButton()
	{
		returnPanel.SetActive (true);
	}

	public void ReturnOkButton()
	{
		SceneChangeUICtrl._instance.Return ();
		Application.LoadLevel(1);
	}

	public void ReturnCancelButton()
	{
		returnPanel.SetActive (false);
	}

    //提示ok按钮-声音
    public void TiShiOKButton()
    {
        // The music is stopped only if the prompt is already hidden when this runs; playOnAwake is
        // cleared in either case.
        if(tiShiImage.active == false)
        {
            music.Stop();
        }

        music.playOnAwake = false;
    }

    //movie
    public void MoviePlay()
    {
        movie.SetActive(true);
    }
}
