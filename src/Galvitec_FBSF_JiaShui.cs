/*
 * Handles clicks at FBSF steps 1, 9 and 19; each plays a different fuXuanJi clip and starts its
 * own coroutine. Step 1 activates a partway through its 4-second wait, then after the prompt moves
 * the view from cam_F to cam_ZongKaiGuan. Step 9 activates pen as it advances after 4.1 seconds,
 * and step 19 only advances after 4 seconds. Steps 9 and 19 end with the same prompt and both
 * queue bg1, while step 1 queues bg.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_JiaShui : MonoBehaviour
{
    public GameObject fbsf;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject fuXuanJi;
    public GameObject cam_F;
    public GameObject cam_ZongKaiGuan;
    public GameObject pen;
    public GameObject a;

    public AudioClip bg;
    public AudioClip bg1;
    public AudioSource music;

    void Refresh()
    {
        step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        Refresh();
        // The highlight list matches the three click branches below, so each highlighted step has
        // a handler here.
        if (step == 1 || step == 9 || step == 19)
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
        // Only one branch runs per click: step is read once here and changes only later, when a
        // coroutine calls StepNext.
        Refresh();
        if (step == 1)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_JiaShui_1");
            StartCoroutine(Wait());
        }
        if (step == 9)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg1;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_JiaShui_New_2");
            StartCoroutine(Wait_9());
        }
        if (step == 19)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg1;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_JiaShui_New_3");
            StartCoroutine(Wait_19());
        }
    }
    IEnumerator Wait()
    {
        // a appears 1.2 seconds in, and the step advances 2.8 seconds later, 4 seconds after the
        // click; the camera change follows 1.5 seconds after that, at 5.5 seconds.
        yield return new WaitForSeconds(1.2f);
        a.SetActive(true);
        yield return new WaitForSeconds(2.8f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "请启动浮选机";
        music.Play();
        yield return new WaitForSeconds(1.5f);
        cam_F.SetActive(false);
        cam_ZongKaiGuan.SetActive(true);
    }
    IEnumerator Wait_9()
    {
        yield return new WaitForSeconds(4.1f);
        // pen is activated in the same frame as StepNext, so it is already visible when the next
        // step begins.
        pen.SetActive(true);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "将盆移动到水槽下方";
        music.Play();
    }
    IEnumerator Wait_19()
    {
        // Same prompt as Wait_9, but pen is not activated, and the wait is 0.1 seconds shorter.
        yield return new WaitForSeconds(4f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "将盆移动到水槽下方";
        music.Play();
    }
}
