/*
 * At FBSF step 5 this object is highlighted. A click plays Galvitec_JiaMei_New on fuXuanJi rather
 * than on this object, and Wait then advances the manager, reopens the colliders and shows the
 * next prompt.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_JiaMei_5 : MonoBehaviour
{
    public GameObject fbsf;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject fuXuanJi;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        // Polled every frame; both highlight components are forced on or off on each call,
        // depending only on whether the step is 5.
        Refresh();
        if (step == 5)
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
        if (step == 5)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // bg is queued here but not played until Wait sets the new prompt, so the sound starts
            // together with the new text.
            music.clip = bg;
            // CloseObjBoxCollider is called before the animation and OpenObjBoxCollider only after
            // the wait, so the two calls bracket the whole clip.
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            fuXuanJi.GetComponent<Animator>().Play("Galvitec_JiaMei_New");
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        // The 5-second wait must cover Galvitec_JiaMei_New, or the next object becomes clickable
        // mid-animation.
        yield return new WaitForSeconds(5f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击针管，加入煤油";
        music.Play();
    }
}
