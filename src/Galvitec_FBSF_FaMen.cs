/*
 * Handles a valve object that is clicked at five FBSF steps (4, 8, 12, 18 and 22), alternating
 * between an open clip and a close clip. Update highlights it only at those steps, and OnMouseDown
 * picks the branch for the current step. Each branch has its own coroutine that waits 0.5 seconds,
 * calls StepNext and OpenObjBoxCollider, sets the next prompt and plays the clip queued at click
 * time. Steps 4, 8 and 18 switch from cam_Fa to cam_F at once. Steps 12 and 22 keep cam_Fa for one
 * second after the prompt, then switch to cam_KuoBan.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_FaMen : MonoBehaviour
{
    public GameObject fbsf;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject cam_F;
    public GameObject cam_Fa;
    public GameObject fuXuanJi;
    public GameObject cam_KuoBan;

    /// <summary>
    /// bg is queued at step 4, bg1 at steps 8 and 18, and bg2 at steps 12 and 22.
    /// </summary>
    public AudioClip bg;
    public AudioClip bg1;
    public AudioClip bg2;
    public AudioSource music;

    void Refresh()
    {
        step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        Refresh();
        // This step list must match the branches in OnMouseDown, so that the valve is highlighted
        // exactly at the steps where a click on it does something.
        if (step == 4 || step == 8 || step == 12 || step == 18 || step == 22)
        {
            transform.GetComponent<SpectrumController>().enabled = true;
            transform.GetComponent<HighlightableObject>().enabled = true;
        }
        else
        {
            transform.GetComponent<SpectrumController>().enabled = false;
            transform.GetComponent<HighlightableObject>().enabled = false;
        }
    }
    private void OnMouseDown()
    {
        // The branches are separate ifs rather than else-ifs, but only one runs per click: step is
        // read once here and changes only later, when a coroutine calls StepNext.
        Refresh();
        if (step == 4)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            // Steps 4, 12 and 22 play Galvitec_FBSF_FaMen_Kai; steps 8 and 18 play
            // Galvitec_FBSF_FaMen_Guan.
            transform.GetComponent<Animator>().Play("Galvitec_FBSF_FaMen_Kai");
            StartCoroutine(Wait());
        }
        if (step == 8)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg1;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_FBSF_FaMen_Guan");
            StartCoroutine(Wait_8());
        }
        if (step == 12)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg2;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_FBSF_FaMen_Kai");
            StartCoroutine(Wait_12());
        }
        if (step == 18)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg1;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_FBSF_FaMen_Guan");
            StartCoroutine(Wait_18());
        }
        if (step == 22)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg2;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_FBSF_FaMen_Kai");
            StartCoroutine(Wait_22());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.5f);
        cam_Fa.SetActive(false);
        cam_F.SetActive(true);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击煤样，将煤样加入水槽";
        music.Play();
    }
    IEnumerator Wait_8()
    {
        yield return new WaitForSeconds(0.5f);
        cam_Fa.SetActive(false);
        cam_F.SetActive(true);
        // Step 8 plays ChuPao on fuXuanJi, while step 18 plays Galvitec_ChuPao_New; apart from
        // that clip, Wait_8 and Wait_18 do the same thing.
        fuXuanJi.GetComponent<Animator>().Play("ChuPao");
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "加水冲洗";
        music.Play();
    }
    IEnumerator Wait_12()
    {
        yield return new WaitForSeconds(0.5f);
        // Unlike Wait and Wait_8, this advances the step while cam_Fa is still active; the switch
        // to cam_KuoBan follows a second later.
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "关闭刮板开关";
        music.Play();
        yield return new WaitForSeconds(1f);
        cam_Fa.SetActive(false);
        cam_KuoBan.SetActive(true);
    }
    IEnumerator Wait_18()
    {
        yield return new WaitForSeconds(0.5f);
        cam_Fa.SetActive(false);
        cam_F.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("Galvitec_ChuPao_New");
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "加水冲洗";
        music.Play();
    }
    IEnumerator Wait_22()
    {
        // Same sequence as Wait_12, reached at step 22.
        yield return new WaitForSeconds(0.5f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "关闭刮板开关";
        music.Play();
        yield return new WaitForSeconds(1f);
        cam_Fa.SetActive(false);
        cam_KuoBan.SetActive(true);
    }
}
