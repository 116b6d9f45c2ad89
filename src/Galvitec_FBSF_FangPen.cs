/*
 * Handles an object whose clicks drive fuXuanJi through FBSF steps 10, 14, 17 and 20; each branch
 * plays a different fuXuanJi clip and starts its own coroutine. Each coroutine waits for its clip,
 * calls StepNext and OpenObjBoxCollider, sets the next prompt and plays the clip queued at click
 * time. After a further delay it moves the view from cam_F to another camera: cam_KuoBan at steps
 * 10 and 20, cam_CaoNiu at step 14 and cam_Fa at step 17.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_FangPen : MonoBehaviour
{
    public GameObject fbsf;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject fuXuanJi;
    public GameObject cam_F;
    public GameObject cam_KuoBan;
    public GameObject cam_CaoNiu;
    public GameObject cam_Fa;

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
        // The highlight steps are checked each frame, so the object lights up as soon as any
        // script advances the manager to one of them.
        if (step == 10 || step == 14 || step == 17 || step == 20 || step == 24)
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
        Refresh();
        // Branches are independent ifs; step is read once per click and StepNext runs only later
        // in a coroutine, so one click triggers one branch.
        if (step == 10)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // Steps 10 and 20 both queue bg; step 14 queues bg1 and step 17 queues bg2.
            music.clip = bg;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_FangPen_1");
            StartCoroutine(Wait());
        }
        if (step == 14)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg1;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_ChePen_1");
            StartCoroutine(Wait_14());
        }
        if (step == 17)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg2;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_JiaKuangJiang");
            StartCoroutine(Wait_17());
        }
        if (step == 20)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_FangPen_2");
            StartCoroutine(Wait_20());
        }
    }
    IEnumerator Wait()
    {
        // Galvitec_FangPen_1 gets 2 seconds; the camera change 1.5 seconds after the prompt makes
        // 3.5 seconds from the click to cam_KuoBan.
        yield return new WaitForSeconds(2f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "启动刮板开关，进行刮煤";
        music.Play();
        yield return new WaitForSeconds(1.5f);
        cam_F.SetActive(false);
        cam_KuoBan.SetActive(true);
    }
    IEnumerator Wait_14()
    {
        yield return new WaitForSeconds(2f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击后面阀门，水槽下降";
        music.Play();
        yield return new WaitForSeconds(1f);
        cam_F.SetActive(false);
        cam_CaoNiu.SetActive(true);
    }
    IEnumerator Wait_17()
    {
        // Galvitec_JiaKuangJiang gets the longest wait in this script, 4 seconds, before the step
        // advances; cam_Fa replaces cam_F one second later, 5 seconds after the click.
        yield return new WaitForSeconds(4f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "开启充气阀门";
        music.Play();
        yield return new WaitForSeconds(1f);
        cam_F.SetActive(false);
        cam_Fa.SetActive(true);
    }
    IEnumerator Wait_20()
    {
        // Step 20 reuses the step-10 prompt and camera target but plays Galvitec_FangPen_2. It
        // waits 3 seconds instead of 2, and 1 second rather than 1.5 before the camera switch.
        yield return new WaitForSeconds(3f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "启动刮板开关，进行刮煤";
        music.Play();
        yield return new WaitForSeconds(1f);
        cam_F.SetActive(false);
        cam_KuoBan.SetActive(true);
    }
}
