/*
 * At step 6 this object is highlighted. A click closes colliders, plays its animator clip, and
 * hides xuanMei and the three name labels. Two seconds later Wait reopens colliders, advances the
 * step and shows the next prompt with the bg clip.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_TT_HongGan : MonoBehaviour
{
    //总流程
    public GameObject tt;
    //控制操作是否开始判断
    private int step;

    //提示界面
    public GameObject tiShiImage;
    //问心模版
    public Text wenXin;

    //称重面板
    public GameObject xuanMei;

    public GameObject jingMeiPenName;
    public GameObject zhongMeiPenName;
    public GameObject ganShiPenName;

    public AudioClip bg;
    public AudioSource music;

    private void Refresh()
    {
        step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
    }
    void Update()
    {
        Refresh();
        // The highlight is on only while the shared step is 6.
        if(step == 6)
        {
            this.GetComponent<SpectrumController>().enabled = true;
            this.GetComponent<HighlightableObject>().enabled = true;
        }
        else
        {
            this.GetComponent<SpectrumController>().enabled = false;
            this.GetComponent<HighlightableObject>().enabled = false;
        }
    }

    void OnMouseDown()
    {
        Refresh();
        if(step == 6)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // The clip is only assigned now; Wait plays it once the prompt is back.
            music.clip = bg;

			tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            this.GetComponent<Animator>().Play("Galvitec_FXZ_GanZao");
            xuanMei.SetActive(false);

            jingMeiPenName.SetActive(false);
            zhongMeiPenName.SetActive(false);
            ganShiPenName.SetActive(false);

            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
		tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext();

        tiShiImage.SetActive(true);
        wenXin.text = "请进行称重操作";

        music.Play();
    }
}
