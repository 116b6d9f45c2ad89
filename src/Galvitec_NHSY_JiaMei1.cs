/*
 * Starts the procedure. Only at step 1 is its object highlighted and clickable. A click plays the
 * first loading clip on meiYang1 and closes the scene colliders; five seconds later it advances
 * the shared step to 2 and reopens them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_NHSY_JiaMei1 : MonoBehaviour
{
    public GameObject nhsy;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject meiYang1;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 1)
        {
            GetComponent<SpectrumController>().enabled = true;
            GetComponent<HighlightableObject>().enabled = true;
        }
        else
        {
            GetComponent<SpectrumController>().enabled = false;
            GetComponent<HighlightableObject>().enabled = false;
        }
    }

    void OnMouseDown()
    {
        Refresh();
        // The trigger is 1 and the manager's counter starts at 0, so StepNext must already have
        // been called once before this object responds.
        if(step == 1)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            meiYang1.GetComponent<Animator>().Play("Galvitec_NHSY_JiaMei_1");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        // The step stays at 1 for these five seconds, so the highlight remains on until the clip
        // has had time to play.
        yield return new WaitForSeconds(5f);
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "向泥化机转筒中加水";
        music.Play();
    }
}
