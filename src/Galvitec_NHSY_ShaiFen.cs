/*
 * Drives one clickable rig of the slurry-preparation scene. It answers to four manager steps: 5,
 * 12, 19 and 26. Each frame it reads the step from the Galvitec_NHSY_MainManage on nhsy and turns
 * the highlight on only at those steps. A click at one of those steps closes the manager's step
 * colliders, plays this object's "Take 001" clip and starts Wait. About 5 seconds later Wait
 * reveals the sample objects, reopens the colliders, moves the manager's step on by one and shows
 * the next hint with the bg clip.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_NHSY_ShaiFen : MonoBehaviour {
	public GameObject nhsy;                     //矿浆制备主管理器，脚本Leest_NHSY_MainManage
	/// <summary>
	/// Local copy of the manager's step. It is refreshed every frame and again at click time, so
	/// the click test uses the current value and not the one from the last frame.
	/// </summary>
	private int step;                        //控制状态

	public GameObject tiShiImage;               //提示板
	public UnityEngine.UI.Text wenXin;          //提示板文字
	public GameObject zhuShuiHu;
	public GameObject meiyang1;
	public GameObject meiyang2;
	public GameObject meiyang3;
	public GameObject meiyang4;
	public GameObject meiYangLiDu1;
	public GameObject meiYangLiDu2;
	public GameObject meiYangLiDu3;
	public GameObject meiYangLiDu4;
	public GameObject ni;
	public GameObject ni1;
	public GameObject ni2;
	public GameObject ni3;

    public AudioClip bg;        //音效文件
    public AudioSource music;


    // Update is called once per frame
    void Update () {
        Refresh();
        // Both effects are forced every frame. At any step other than these four, the highlight
        // and outline are switched off even if something else turned them on.
        if (step==5||step==12||step==19||step==26) {
            transform.GetComponent<SpectrumController>().enabled = true;        //开启高亮效果
            transform.GetComponent<HighlightableObject>().enabled = true;       //开启描边效果
        }
        else {
            transform.GetComponent<SpectrumController>().enabled = false;        //关闭高亮效果
            transform.GetComponent<HighlightableObject>().enabled = false;       //关闭描边效果
        }
    }

    void OnMouseDown()
    {
        Refresh();
        // Refresh has just run, so step holds a single value and at most one of these four
        // branches runs per click. The branches differ only in which ni object they hide.
        if (step == 5 )
        {
            ni.SetActive(false);
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;
            
            // The colliders closed here stay off until Wait reopens them about 5 seconds later, so
            // no other step object reacts in between.
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
			transform.GetComponent<Animation>().Play("Take 001");
            StartCoroutine(Wait());
        }
        if (step == 12) {
            ni1.SetActive(false);
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            transform.GetComponent<Animation>().Play("Take 001");
            StartCoroutine(Wait());
        }
        if (step == 19)
        {
            ni2.SetActive(false);
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            transform.GetComponent<Animation>().Play("Take 001");
            StartCoroutine(Wait());
        }
        if (step == 26)
        {
            ni3.SetActive(false);
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            transform.GetComponent<Animation>().Play("Take 001");
            StartCoroutine(Wait());
        }
    }

    void Refresh()
    {
        //每帧进行部件状态的刷新
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }
    /// <summary>
    /// Waits 1.5 s, starts the water animation, then waits 3.5 s more before stopping the clip, for
    /// 5 s in all. StepNext comes after the reveal, so the highlight on this object stays off for
    /// that whole time.
    /// </summary>
    IEnumerator Wait()
    {
        //上升时间1.5s
        yield return new WaitForSeconds(1.5f);
        //熬矿浆：调水混
        zhuShuiHu.GetComponent<Animator>().Play("Galvitec_NHSY_ZhuShui");
        //水混持续时间3.5s
        yield return new WaitForSeconds(3.5f);
        //动画持续时间结束后，关闭动画 
        transform.GetComponent<Animation>().Stop("Take 001");
        //显示倒进筛中的煤样
        meiyang1.SetActive(true);
        meiyang2.SetActive(true);
        meiyang3.SetActive(true);
        meiyang4.SetActive(true);
        meiYangLiDu1.SetActive(true);
        meiYangLiDu2.SetActive(true);
        meiYangLiDu3.SetActive(true);
        meiYangLiDu4.SetActive(true);
        //开启一级步骤点击部件盒子碰撞器
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();

        //步骤+1
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "对筛分出来的煤样进行烘干";
        //发声
        music.Play();
    }
}
