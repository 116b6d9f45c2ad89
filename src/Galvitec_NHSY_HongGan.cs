/*
 * Runs the drying stage at steps 6, 13, 20 and 27. While the shared step from
 * Galvitec_NHSY_MainManage matches, its object is highlighted. A click hides eight sample objects,
 * plays a clip on this object's own Animator and, after two seconds, advances the step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_NHSY_HongGan : MonoBehaviour
{
    public GameObject nhsy;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject meiyang1;
    public GameObject meiyang2;
    public GameObject meiyang3;
    public GameObject meiyang4;

    public GameObject meiYangLiDu1;
    public GameObject meiYangLiDu2;
    public GameObject meiYangLiDu3;
    public GameObject meiYangLiDu4;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        // The same four values are checked again in OnMouseDown. Changing one list without the
        // other leaves the object highlighted but not clickable, or the reverse.
        if (step == 6 || step == 13 || step == 20 || step == 27)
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
        if (step == 6 || step == 13 || step == 20 || step == 27)
        {
            // All eight objects are hidden on each of the four passes, not only those belonging to
            // the current one; hiding an already hidden object has no effect.
            meiyang1.SetActive(false);
            meiyang2.SetActive(false);
            meiyang3.SetActive(false);
            meiyang4.SetActive(false);

            meiYangLiDu1.SetActive(false);
            meiYangLiDu2.SetActive(false);
            meiYangLiDu3.SetActive(false);
            meiYangLiDu4.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            GetComponent<Animator>().Play("Galvitec_NHSY_GanZao");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
        // Reopening the colliders before StepNext makes no visible difference, because both run in
        // the same frame before any Update reads the new step.
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "烘干后进行称重";
        music.Play();
    }
}
