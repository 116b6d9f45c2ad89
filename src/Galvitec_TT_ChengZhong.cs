/*
 * At step 7 of the flow held by Galvitec_TT_MainManage this object is highlighted. A click with a
 * number in input_text splits that weight into three parts using ratio fields on
 * Galvitec_TT_UICtrl._instance, stores the parts back there and shows them as text. Wait then
 * reveals the selection panel and objects, reopens colliders and advances the step.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_TT_ChengZhong : MonoBehaviour
{
    //总流程
    public GameObject tt;
    //控制操作是否开始判断
    private int step;

    //提示界面
    public GameObject tiShiImage;
    //问心模版
    public Text wenXin;
    //选煤面板
    public GameObject xuanMei;
    //称重
    //两种煤输入量
    public Text input_text;
    //三种煤的量
	public Text jingmei_zl_text;
	public Text zhongmei_zl_text;
	public Text ganshi_zl_text;

    public GameObject jingmei;
    public GameObject zhongmei;
    public GameObject ganshi;

    public GameObject jingmeiname;
    public GameObject zhongmeiname;
    public GameObject ganshiname;

    public AudioClip bg;
    public AudioSource music;

	private void Refresh()
	{
		step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
	}

    //称重
    void Start()
    {
   
    }

    /// <summary>
    /// Polls the step each frame, so the highlight components are on only during step 7.
    /// </summary>
    void Update()
    {
        Refresh();
        if(step == 7)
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
        // Without a weight in input_text the click does nothing, so it can be typed and clicked again.
        float zl;
        if(step == 7 && float.TryParse(input_text.text, out zl))
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            // Colliders stay closed until Wait reopens them, about two seconds after the click.
            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            //选煤界面启动
            Galvitec_TT_UICtrl._instance.JiSuan();
			// Each part is ratio times weight times 0.01, so the ratios act as percentages: a
			// ratio of 40 with 5 typed gives 2.
			Galvitec_TT_UICtrl._instance.input_zl = zl;

            //三种煤重量计算
			Galvitec_TT_UICtrl._instance.jingmei_zl = Galvitec_TT_UICtrl._instance.All_jingmei_r * Galvitec_TT_UICtrl._instance.input_zl * 0.01f;
			Galvitec_TT_UICtrl._instance.zhongmei_zl = Galvitec_TT_UICtrl._instance.All_zhongmei_r * Galvitec_TT_UICtrl._instance.input_zl * 0.01f;
            Galvitec_TT_UICtrl._instance.ganshi_zl = Galvitec_TT_UICtrl._instance.All_gan_r * Galvitec_TT_UICtrl._instance.input_zl * 0.01f;

            // f2 gives two decimals, so 2 shows as 2.00Kg.
            jingmei_zl_text.text = Galvitec_TT_UICtrl._instance.jingmei_zl.ToString("f2") + "Kg";
            zhongmei_zl_text.text = Galvitec_TT_UICtrl._instance.zhongmei_zl.ToString("f2") + "Kg";
            ganshi_zl_text.text = Galvitec_TT_UICtrl._instance.ganshi_zl.ToString("f2") + "Kg";

            StartCoroutine(Wait());
        }
    }

    /// <summary>
    /// One second after the click, the panel, the three objects and their names appear. One second
    /// later colliders reopen, the step advances, and the prompt shows with the bg clip.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        xuanMei.SetActive(true);

        jingmei.SetActive(true);
        zhongmei.SetActive(true);
        ganshi.SetActive(true);

        jingmeiname.SetActive(true);
        zhongmeiname.SetActive(true);
        ganshiname.SetActive(true);

        yield return new WaitForSeconds(1f);
        tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext();

        tiShiImage.SetActive(true);
        wenXin.text = "称重完成后需进行浮沉实验，在此处略过，进行烧灰操作";

        music.Play();
    }
}
