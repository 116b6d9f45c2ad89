/*
 * Handles filtering at FBSF steps 16 and 26. Both clicks play the same GuoLv clip on this object;
 * the coroutines differ only in the fuXuanJi clip, the queued audio and the prompt that follows.
 * Each one waits 6.2 seconds, then shows cao for 1.5 seconds while its clip plays and hides it
 * again. It then calls StepNext and OpenObjBoxCollider, 7.7 seconds after the click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_GuoLv : MonoBehaviour
{
    public GameObject fbsf;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject fuXuanJi;
    public GameObject cao;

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
        // Update and OnMouseDown check the same two steps, so the object is highlighted exactly
        // when a click here has an effect.
        if (step == 16 || step == 26)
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
        // Separate ifs are safe here because step is read once and StepNext only runs 7.7 seconds
        // later inside the coroutine.
        if (step == 16)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("GuoLv");
            StartCoroutine(Wait());
        }
        if (step == 26)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg1;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("GuoLv");
            StartCoroutine(Wait_26());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(6.2f);
        // cao is activated before its Animator is told to play, since an Animator on an inactive
        // object does not play. It is deactivated again after 1.5 seconds, so it shows only during
        // this part of the sequence.
        cao.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("Galvitec_Next");
        cao.GetComponent<Animator>().Play("Galvitec_FBSF_GuoLv_Cao");
        yield return new WaitForSeconds(1.5f);
        cao.SetActive(false);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "过滤后继续进行下一次实验操作，将选出的矿浆倒入新的水槽内";
        music.Play();
    }
    /// <summary>
    /// The second filtering pass uses Galvitec_Next_2 and leads to drying instead of another cycle.
    /// </summary>
    IEnumerator Wait_26()
    {
        yield return new WaitForSeconds(6.2f);
        cao.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("Galvitec_Next_2");
        cao.GetComponent<Animator>().Play("Galvitec_FBSF_GuoLv_Cao");
        yield return new WaitForSeconds(1.5f);
        cao.SetActive(false);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "重复6次实验后，进行干燥";
        music.Play();
    }
}
