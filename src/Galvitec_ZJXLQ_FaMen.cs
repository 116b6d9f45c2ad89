/*
 * This script drives two points of the step counter kept by Galvitec_ZJXLQ_MainManage on zjxlq. At
 * step 6 a click hides the hint, blocks the manager's colliders and opens liuLiangPanel. Each
 * panel button stores its choice in yaLiOption, plays the valve clip and starts a coroutine. That
 * coroutine shows the gauge through cam, switches back to fCam and turns on the particles, then
 * advances the step and reopens the colliders. At step 10, ButtonDuQuShuJu copies the template
 * workbook, has WriteExcel fill the copy from yaLiOption, opens it and advances the step again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
// Excel操作重要命名空间
using OfficeOpenXml;
using System.IO;
using System.Diagnostics;

/// <summary>
/// Handles step 6 (open the valve and pick a pressure) and step 10 (write and open the results
/// sheet); yaLiOption stores which pressure was picked.
/// </summary>
public class Galvitec_ZJXLQ_FaMen : MonoBehaviour
{
    public GameObject zjxlq;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;

    public GameObject liuLiangPanel;//选择流量的面板

    public GameObject liZi1;
    public GameObject liZi2;
    public GameObject liZi3;
    public GameObject liZi4;
    public GameObject can;
    /// <summary>
    /// Set only by the LiuLiang buttons at step 6 and read by WriteExcel at step 10; it stays 0
    /// until a button is pressed, so without a choice the opened copy keeps the template's row 6 as
    /// it was.
    /// </summary>
    int yaLiOption;
    public GameObject cam;//发尘摄像头
    public GameObject fCam;//反应摄像头
    public GameObject zhiZhen;
    public AudioClip bg;
    public AudioSource music;


    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        // The highlight stays on while a WaitLiuLiang coroutine runs, because the step only leaves
        // 6 at that coroutine's end.
        if (step == 6)
        {
            transform.GetComponent<SpectrumController>().enabled = true;
            transform.GetComponent<HighlightableObject>().enabled = true;
        }else{
            transform.GetComponent<SpectrumController>().enabled = false;
            transform.GetComponent<HighlightableObject>().enabled = false;
        }
    }



    void OnMouseDown()
    {
        Refresh();
        if (step == 6)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            // The colliders come back only at the end of a WaitLiuLiang coroutine, so they remain
            // off until one of the four buttons is pressed.
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            liuLiangPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Panel button for pressure choice 1; yaLiOption = 1 later picks the B6:E6 row written by WriteExcel.
    /// LiuLiang2 to LiuLiang4 differ only in yaLiOption and the gauge clip.
    /// </summary>
    public void LiuLiang1()
    {
        Refresh();
        if (step == 6)
        {
            yaLiOption = 1;
            // Hiding the panel is what keeps a second button press from starting another coroutine
            // and advancing the step twice.
            liuLiangPanel.SetActive(false);
            transform.GetComponent<Animator>().Play("Galvitec_ZJXLQ_FaMen");
            StartCoroutine(WaitLiuLiang1());
        }
    }


    /// <summary>
    /// Timeline: 1 s, then the gauge is seen through cam for 1.5 s, then 1 s on fCam before liZi1,
    /// liZi2 and can appear, and 3 s more before liZi3 and liZi4 start. In total that is 1 + 1.5 +
    /// 1 + 3 = 6.5 seconds before the step goes from 6 to 7.
    /// </summary>
    IEnumerator WaitLiuLiang1()
    {
        yield return new WaitForSeconds(1f);
        cam.SetActive(true);
        fCam.SetActive(false);
        // The four options map to gauge clips YaLiBiao_2, _4, _6 and _8 in order.
        zhiZhen.GetComponent<Animator>().Play("Galvitec_ZJXLQ_YaLiBiao_2");
        yield return new WaitForSeconds(1.5f);

        cam.SetActive(false);
        fCam.SetActive(true);
        yield return new WaitForSeconds(1f);
        liZi1.SetActive(true);
        liZi2.SetActive(true);
        can.SetActive(true);
        yield return new WaitForSeconds(3f);
        liZi3.SetActive(true);
        liZi3.GetComponent<ParticleSystem>().Play();

        liZi4.SetActive(true);
        liZi4.GetComponent<ParticleSystem>().Play();
        // StepNext and OpenObjBoxCollider run in the same frame, so no click can land between them
        // whichever comes first.
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "适时收取煤样";
        music.Play();
    }

    public void LiuLiang2()
    {
        Refresh();
        if (step == 6)
        {
            yaLiOption = 2;
            liuLiangPanel.SetActive(false);
            transform.GetComponent<Animator>().Play("Galvitec_ZJXLQ_FaMen");
            StartCoroutine(WaitLiuLiang2());
        }
    }


    IEnumerator WaitLiuLiang2()
    {
        yield return new WaitForSeconds(1f);
        cam.SetActive(true);
        fCam.SetActive(false);
        zhiZhen.GetComponent<Animator>().Play("Galvitec_ZJXLQ_YaLiBiao_4");
        yield return new WaitForSeconds(1.5f);

        cam.SetActive(false);
        fCam.SetActive(true);
        yield return new WaitForSeconds(1f);
        liZi1.SetActive(true);
        liZi2.SetActive(true);
        can.SetActive(true);
        yield return new WaitForSeconds(3f);
        liZi3.SetActive(true);
        liZi3.GetComponent<ParticleSystem>().Play();

        liZi4.SetActive(true);
        liZi4.GetComponent<ParticleSystem>().Play();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "适时收取煤样";
        music.Play();
    }

    public void LiuLiang3()
    {
        Refresh();
        if (step == 6)
        {
            yaLiOption = 3;
            liuLiangPanel.SetActive(false);
            transform.GetComponent<Animator>().Play("Galvitec_ZJXLQ_FaMen");
            StartCoroutine(WaitLiuLiang3());
        }
    }


    IEnumerator WaitLiuLiang3()
    {
        yield return new WaitForSeconds(1f);
        cam.SetActive(true);
        fCam.SetActive(false);
        zhiZhen.GetComponent<Animator>().Play("Galvitec_ZJXLQ_YaLiBiao_6");
        yield return new WaitForSeconds(1.5f);

        cam.SetActive(false);
        fCam.SetActive(true);
        yield return new WaitForSeconds(1f);
        liZi1.SetActive(true);
        liZi2.SetActive(true);
        can.SetActive(true);
        yield return new WaitForSeconds(3f);
        liZi3.SetActive(true);
        liZi3.GetComponent<ParticleSystem>().Play();

        liZi4.SetActive(true);
        liZi4.GetComponent<ParticleSystem>().Play();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "适时收取煤样";
        music.Play();
    }

    public void LiuLiang4()
    {
        Refresh();
        if (step == 6)
        {
            yaLiOption = 4;
            liuLiangPanel.SetActive(false);
            transform.GetComponent<Animator>().Play("Galvitec_ZJXLQ_FaMen");
            StartCoroutine(WaitLiuLiang4());
        }
    }


    IEnumerator WaitLiuLiang4()
    {
        yield return new WaitForSeconds(1f);
        cam.SetActive(true);
        fCam.SetActive(false);
        zhiZhen.GetComponent<Animator>().Play("Galvitec_ZJXLQ_YaLiBiao_8");
        yield return new WaitForSeconds(1.5f);

        cam.SetActive(false);
        fCam.SetActive(true);
        yield return new WaitForSeconds(1f);
        liZi1.SetActive(true);
        liZi2.SetActive(true);
        can.SetActive(true);
        yield return new WaitForSeconds(3f);
        liZi3.SetActive(true);
        liZi3.GetComponent<ParticleSystem>().Play();

        liZi4.SetActive(true);
        liZi4.GetComponent<ParticleSystem>().Play();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "适时收取煤样";
        music.Play();
    }

    public void ButtonDuQuShuJu()
    {
        Refresh();
        // After this branch the step becomes 11, so a second press does nothing.
        if (step == 10)
        {
            music.Stop();
            tiShiImage.SetActive(false);
            // Application.dataPath is the Assets folder in the editor and the player's data folder
            // in a build, so the xls folder with the template must sit beside it in either case.
            string filePath = Application.dataPath + "/xls/zjxlq.xlsx";  //excel所在位置

            string newPath = Application.dataPath + "/xls/zjxlq2.xlsx";

            // File.Copy without the overwrite flag throws when the target exists, so the previous
            // copy is deleted first. Either branch ends with a fresh copy of the template.
            FileInfo t = new FileInfo(newPath);
            if (t.Exists)
            {
                t.Delete();
                File.Copy(filePath, newPath);
            }
            else
            {
                File.Copy(filePath, newPath);
            }
            // The results are saved into the copy before it is opened, so the viewer shows the
            // filled row.
            WriteExcel(newPath);
            // The path goes to the desktop's file opener.
            Application.OpenURL(newPath);
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        }
    }


    /// <summary>
    /// Fills row 6 of the second worksheet with fixed result strings for the chosen pressure. When
    /// yaLiOption is not 1 to 4, nothing is written or saved.
    /// </summary>
    public void WriteExcel(string outputPath)
    {
        // EPPlus loads the existing copy, and Save writes back to that same path.
        FileInfo existingFile = new FileInfo(outputPath);
        using (ExcelPackage package = new ExcelPackage(existingFile))
        {
            ExcelWorksheet worksheet = package.Workbook.Worksheets[1];
            // Example: yaLiOption 3 writes "0.06", "10.16", "62.58" and "28.01" into B6 to E6.
            // They are stored as text, not numbers, because the values are strings. Each case
            // calls Save itself.
            switch (yaLiOption)
            {
                case 1:
                    worksheet.Cells["B6"].Value = "0.02";
                    worksheet.Cells["C6"].Value = "8.92";
                    worksheet.Cells["D6"].Value = "63.74";
                    worksheet.Cells["E6"].Value = "28.24";
                    package.Save();
                    break;
                case 2:
                    worksheet.Cells["B6"].Value = "0.04";
                    worksheet.Cells["C6"].Value = "9.33";
                    worksheet.Cells["D6"].Value = "65.77";
                    worksheet.Cells["E6"].Value = "28.35";
                    package.Save();
                    break;
                case 3:
                    worksheet.Cells["B6"].Value = "0.06";
                    worksheet.Cells["C6"].Value = "10.16";
                    worksheet.Cells["D6"].Value = "62.58";
                    worksheet.Cells["E6"].Value = "28.01";
                    package.Save();
                    break;
                case 4:
                    worksheet.Cells["B6"].Value = "0.08";
                    worksheet.Cells["C6"].Value = "9.01";
                    worksheet.Cells["D6"].Value = "63.66";
                    worksheet.Cells["E6"].Value = "28.56";
                    package.Save();
                    break;
            }


        }
    }
}
