/*
 * Handles step 24 of the Galvitec_FBSF_MainManage state on fbsf, and the object is highlighted
 * only at that step. A click plays Chepen_New_2 on fuXuanJi together with this object's own clip.
 * Wait_24 advances the step after 2 seconds, reopens the colliders and shows the next prompt. One
 * second later it switches from cam_F to cam_CaoNiu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_ChePen_24 : MonoBehaviour
{
    public GameObject fbsf;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject fuXuanJi;
    public GameObject cam_F;
    public GameObject cam_CaoNiu;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        Refresh();
        if (step == 24)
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
        if (step == 24)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            // Both animators are started in the same frame, so the fuXuanJi clip and this object's
            // clip run together.
            fuXuanJi.GetComponent<Animator>().Play("Chepen_New_2");
            transform.GetComponent<Animator>().Play("Galvitec_FBSF_ChePen_New_Last");
            StartCoroutine(Wait_24());
        }
    }
    IEnumerator Wait_24()
    {
        yield return new WaitForSeconds(2f);
        // StepNext comes before OpenObjBoxCollider here, but both run in the same frame of the
        // coroutine, so no click is handled between them.
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击后面阀门，水槽下降";
        music.Play();
        yield return new WaitForSeconds(1f);
        // The camera switch waits one second past the prompt and runs whatever the step is by
        // then.
        cam_F.SetActive(false);
        cam_CaoNiu.SetActive(true);
    }
}
