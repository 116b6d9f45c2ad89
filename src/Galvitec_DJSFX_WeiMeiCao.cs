/*
 * Handles a click on this object at step 8 of the Galvitec_DJSFX_MainManage state on djs. The
 * click hides tiShiImage, queues the bg clip, calls CloseObjBoxCollider and plays this object's
 * own Animator clip. The Wait coroutine then reopens the colliders, calls StepNext and shows the
 * next prompt. The step is advanced only at the end of Wait, 2.5 seconds after the click, so the
 * step check stays at 8 until then.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_DJSFX_WeiMeiCao : MonoBehaviour
{
    public GameObject djs;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject xinJingXuanCao;
    public GameObject pen4;
    public GameObject name;

    private bool isClick;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        // Reads the step from the manager on every call instead of caching it, so the check in
        // OnMouseDown sees the value set by whichever script last called StepNext.
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
    }
    private void OnMouseDown()
    {
        Refresh();
        if (step == 8)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // The clip is only assigned here; it starts at the end of Wait, after the new prompt
            // text is set.
            music.clip = bg;
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_WeiMeiCao_LuoCao");
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
        transform.GetComponent<SpectrumController>().enabled = false;
        transform.GetComponent<HighlightableObject>().enabled = false;
        name.SetActive(true);
        xinJingXuanCao.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // Half a second after name and xinJingXuanCao appear, highlighting moves from this object
        // to pen4, just before the step advances.
        pen4.GetComponent<SpectrumController>().enabled = true;
        pen4.GetComponent<HighlightableObject>().enabled = true;
        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "将锌粗选选出的矿浆倒入水槽";
        music.Play();
    }
}
