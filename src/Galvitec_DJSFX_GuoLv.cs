/*
 * Handles step 19 of the state held by the Galvitec_DJSFX_MainManage on djs. Update reads that
 * state every frame and highlights the object only at that step. A click hides the hint, the kuang
 * objects and can, swaps the clip, plays the GuoLv animation and closes the other colliders. Wait
 * then shows pen briefly, reopens the colliders, advances the step, shows the final instruction
 * and plays the new clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_DJSFX_GuoLv : MonoBehaviour {

    public GameObject djs;
    private int step;

    public GameObject tiShiImage;
    public UnityEngine.UI.Text wenXin;

    /// <summary>
    /// Must hold at least six objects, because indices 0 to 5 are all hidden on click.
    /// </summary>
    public GameObject[] kuang;
    public GameObject can;
    public GameObject pen;

    public AudioClip bg;
    public AudioSource music;
    //相关方法
    private void Refresh()
    {
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 19)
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

    /// <summary>
    /// The click, like the highlight, acts only at step 19.
    /// </summary>
    private void OnMouseDown()
    {
        Refresh();
        if (step != 19) return;
        tiShiImage.SetActive(false);
        kuang[0].SetActive(false);
        kuang[2].SetActive(false);
        kuang[1].SetActive(false);
        kuang[3].SetActive(false);
        kuang[4].SetActive(false);
        kuang[5].SetActive(false);
        can.SetActive(false);

        music.Stop();
        // The new clip is not started here; music.Play at the end of Wait starts it.
        music.clip = bg;
        transform.GetComponent<Animator>().Play("GuoLv");
        djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();//关闭其他实验品碰撞体
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        // The total wait is 6.2 + 1.5 = 7.7 seconds before the step advances.
        yield return new WaitForSeconds(6.2f);
        pen.SetActive(true);
        pen.GetComponent<Animator>().Play("Galvitec_Pen11");
        yield return new WaitForSeconds(1.5f);
        pen.SetActive(false);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();//打开其他实验品碰撞体
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "实验结束，点击读取数据，查看实验结果";
        music.Play();
    }
}
