/*
 * Reacts only at step 2 of the state held by the Galvitec_DJSFX_MainManage on djs, which Refresh
 * reads every frame. At that step the object is highlighted. A click hides the hint, swaps the
 * clip, closes the other colliders and plays the animation. After 20.25 seconds, Wait reopens the
 * colliders, advances the step, shows the next instruction and plays the new clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_DJSFX_DiZhong : MonoBehaviour {

    public GameObject djs;
    private int step;

    public GameObject tiShiImage;
    public UnityEngine.UI.Text wenXin;

    public AudioClip bg;
    public AudioSource music;
    //相关方法
    private void Refresh()
    {
        // djs must carry a Galvitec_DJSFX_MainManage, or this lookup throws every frame.
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 2)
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
        if(step == 2)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();//关闭其他实验品碰撞体
            transform.GetComponent<Animator>().Play("Take 001");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(20.25f);
        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();//打开其他实验品碰撞体
        // Once the step has advanced, Update turns this object's highlight off on the next frame.
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "将研磨好的矿浆倒入水槽内";
        music.Play();
    }

}
