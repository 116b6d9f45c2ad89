/*
 * While the DJSFX manager reports step 1, this object is highlighted every frame. A click then
 * plays its Take 001 clip. After 22.3 seconds, Wait reopens the colliders, calls StepNext and
 * swaps yanMoPen and yanMokuangJiang for jiaKuangJiang.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_DJSFX_YanMo : MonoBehaviour
{
    public GameObject djs;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject yanMoPen;
    public GameObject yanMokuangJiang;
    public GameObject jiaKuangJiang;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        // Polling the manager each frame keeps the highlight in step with the state without any
        // call from the manager; both components are set on every frame, so whatever another
        // script sets on them here is overwritten next frame.
        Refresh();
        if (step == 1)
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
        if (step == 1)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Take 001");
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        // The single 22.3-second wait spans the whole Take 001 clip; the objects are swapped in
        // the same frame as StepNext, so they stay as they are for the full wait.
        yield return new WaitForSeconds(22.3f);
        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "测量药剂滴重";
        music.Play();
        yanMoPen.SetActive(false);
        yanMokuangJiang.SetActive(false);
        jiaKuangJiang.SetActive(true);
    }
}
