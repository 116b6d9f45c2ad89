/*
 * At step 9, a click plays this object's pour clip, and Wait then runs a timed sequence on
 * xinJingXuanCao and kuangJiangPen. After that it reopens the colliders, calls StepNext and shows
 * the next prompt with jianTou animated. The sequence takes 8 seconds (2 + 2.9 + 0.1 + 3) from the
 * click to StepNext.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_DJSFX_XinJingXuanJiaKuangJiang : MonoBehaviour
{
    public GameObject djs;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject xinJingXuanCao;
    public GameObject kuangJiangPen;
    public GameObject jianTou;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
    }
    private void OnMouseDown()
    {
        Refresh();
        if (step == 9)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_Pen4_JiaKuangJiang");
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
        // Starts once the 2-second pour clip has had time to play; xinJingXuanCao's Take 001 then
        // gets 2.9 seconds before highlighting on this object is switched off.
        xinJingXuanCao.GetComponent<Animator>().Play("Take 001");
        yield return new WaitForSeconds(2.9f);
        transform.GetComponent<SpectrumController>().enabled = false;
        transform.GetComponent<HighlightableObject>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        // kuangJiangPen is hidden 0.1 seconds after the highlight goes off, then 3 more seconds
        // pass before the manager is told to move on.
        kuangJiangPen.SetActive(false);
        yield return new WaitForSeconds(3f);
        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "加入锌精选选所需药剂";
        music.Play();
        // jianTou is activated before its clip is played, since an Animator on an inactive object
        // does not play.
        jianTou.SetActive(true);
        jianTou.GetComponent<Animator>().Play("Galvitec_DJS_jianTou");
    }
}
