/*
 * Drives one Unity scene's step-by-step UI: menu toggles, a parameter panel with two pick lists, a
 * weighing panel with data entry, and a spreadsheet export of computed results. Each step handler
 * first calls Refresh to copy the state of the Galvitec_TT_MainManage component on tt into step,
 * and acts only when that state matches its own step. The step's finishing code reopens the
 * manager's object colliders, which the handler closed while its panel was open, and then calls
 * StepNext. The shared music source gets a new clip when a step opens and is played when that step
 * ends. At the data step, JiSuan parses sixteen entered numbers and splits each of eight rows
 * among three product groups using two randomized partition curves, and WriteExcel fills a fresh
 * copy of a template workbook that is then opened.
 */
using UnityEngine;
using System.Collections;
using OfficeOpenXml;
using System.IO;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// All working values live in fields, so the button handlers, the coroutine, the calculation and
/// the export share them without passing parameters; the order in which the handlers run decides
/// which values are current.
/// </summary>
public class Galvitec_TT_UICtrl : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so if several copies of this component run, the one whose Awake runs last is
    /// the one reachable here.
    /// </summary>
    public static Galvitec_TT_UICtrl _instance;
    /// <summary>
    /// Carries the Galvitec_TT_MainManage component whose state gates every step handler here and
    /// whose colliders and step counter this class switches.
    /// </summary>
    public GameObject tt;
    /// <summary>
    /// A cached copy of the manager's state that is only current right after Refresh, which is why
    /// each gated handler calls Refresh before testing it.
    /// </summary>
    int step;

    bool isPLClick=false;//判断频率下拉按钮是否被点击
    public GameObject pinLvPanel;//频率下拉菜单面板
    public Text pinLvText;//频率下拉菜单text

    bool isZFClick = false;//判断幅值下拉按钮是否被点击
    public GameObject zhenFuPanel;//幅值下拉菜单面板
    public Text zhenFuText;//幅值下拉菜单text

    public GameObject canShuTiaoZheng;//参数调整面板
    public GameObject tiShiImage;//提示框背景
    public Text wenXin;//文心提示语句
    public GameObject cam_PinLv;//频率相机
    public GameObject cam_ZhenFu;//振幅相机
    public GameObject FSP;
    public GameObject t_Canvas, zhenFu;
    public Text t_pinLv;

    bool isCanShuTiaoZhengButtonClick = false;//判断参数调整按钮是否被点击
    bool isMeiYangChengQuButtonClick = false;//判断煤样称取按钮是否被点击
    public GameObject meiYangChengQu;//煤样称取面板
    public GameObject luRuShuJu;//录入数据面板

    public GameObject pen;
    public GameObject jianTou;


    /// <summary>
    /// Labels whose text LuRuShuJu_OK checks with TryParse and JiSuan then parses; the r label and
    /// the a label with the same digit belong to the same row.
    /// </summary>
    public Text y_r1, y_r2, y_r3, y_r4, y_r5, y_r6, y_r7, y_r8;
    public Text y_a1, y_a2, y_a3, y_a4, y_a5, y_a6, y_a7, y_a8;

    /// <summary>
    /// Filled by the Shili sample methods; JiSuan reads the Text labels above, not these fields.
    /// </summary>
    public InputField y_input_r1, y_input_r2, y_input_r3, y_input_r4, y_input_r5, y_input_r6, y_input_r7, y_input_r8;
    public InputField y_input_a1, y_input_a2, y_input_a3, y_input_a4, y_input_a5, y_input_a6, y_input_a7, y_input_a8;

    /// <summary>
    /// Set by JiSuan from y_r1..y_r8; each row's r is split among the gan, zhongmei and jingmei
    /// groups, so the three group values in a row always add back to it.
    /// </summary>
    public float
        yuan_r1,
        yuan_r2,
        yuan_r3,
        yuan_r4,
        yuan_r5,
        yuan_r6,
        yuan_r7,
        yuan_r8;
    /// <summary>
    /// Set by JiSuan from y_a1..y_a8 and copied unchanged into the same row of every product group.
    /// </summary>
    public float
        yuan_a1,
        yuan_a2,
        yuan_a3,
        yuan_a4,
        yuan_a5,
        yuan_a6,
        yuan_a7,
        yuan_a8;


    /// <summary>
    /// Working values for the first split, one per row: t comes from gan_I and gan_δp, x is t
    /// divided by √2, and f is the 0 to 100 percentage that Fenpeilv derives from x.
    /// </summary>
    public float one_t1, one_t2, one_t3, one_t4, one_t5, one_t6, one_t7, one_t8;
    public float one_x1, one_x2, one_x3, one_x4, one_x5, one_x6, one_x7, one_x8;
    public float one_f1, one_f2, one_f3, one_f4, one_f5, one_f6, one_f7, one_f8;
    //干矸石
    public float
        gan_r1,
        gan_r2,
        gan_r3,
        gan_r4,
        gan_r5,
        gan_r6,
        gan_r7,
        gan_r8;
    public float
        gan_a1,
        gan_a2,
        gan_a3,
        gan_a4,
        gan_a5,
        gan_a6,
        gan_a7,
        gan_a8;

    /// <summary>
    /// Drawn anew by Random.Range on every JiSuan call, so two runs on the same input give
    /// different splits.
    /// </summary>
    public float gan_I, gan_δp;

    /// <summary>
    /// Same roles as the one_ fields, but for the second split, computed from mei_I and mei_δp and
    /// turned into percentages by Fenpeilv2.
    /// </summary>
    public float two_t1, two_t2, two_t3, two_t4, two_t5, two_t6, two_t7, two_t8;
    public float two_x1, two_x2, two_x3, two_x4, two_x5, two_x6, two_x7, two_x8;
    public float two_f1, two_f2, two_f3, two_f4, two_f5, two_f6, two_f7, two_f8;
    //中煤
    public float
        zhongmei_r1,
        zhongmei_r2,
        zhongmei_r3,
        zhongmei_r4,
        zhongmei_r5,
        zhongmei_r6,
        zhongmei_r7,
        zhongmei_r8;
    public float
        zhongmei_a1,
        zhongmei_a2,
        zhongmei_a3,
        zhongmei_a4,
        zhongmei_a5,
        zhongmei_a6,
        zhongmei_a7,
        zhongmei_a8;
    //精煤
    public float
        jingmei_r1,
        jingmei_r2,
        jingmei_r3,
        jingmei_r4,
        jingmei_r5,
        jingmei_r6,
        jingmei_r7,
        jingmei_r8;
    public float
        jingmei_a1,
        jingmei_a2,
        jingmei_a3,
        jingmei_a4,
        jingmei_a5,
        jingmei_a6,
        jingmei_a7,
        jingmei_a8;

    /// <summary>
    /// Redrawn on every JiSuan call, like gan_I and gan_δp.
    /// </summary>
    public float mei_I, mei_δp;


    //千厚密度入料
    public float
        All_yuan_r,
        All_yuan_a;
    //千厚密度精煤
    public float
        All_jingmei_r,
        All_jingmei_a;
    //千厚密度中煤
    public float
        All_zhongmei_r,
        All_zhongmei_a;
    //千厚密度干矸石
    public float
        All_gan_r,
        All_gan_a;

    public float
        jingmei_zl, zhongmei_zl, ganshi_zl, input_zl;

    public Text input_text, jingmei_zl_text, zhongmei_zl_text, ganshi_zl_text;

    public GameObject zongButton;
    public GameObject zongPanel;

    /// <summary>
    /// Records whether the main switch animations were last played open or closed, so that the next
    /// press plays the opposite pair.
    /// </summary>
    bool isClick = false;
    public GameObject xiTongPanel, exitPanel, againPanel, returnPanel;
    bool isXiTongClick = false;

    /// <summary>
    /// Its Button component is disabled when the parameter step opens and enabled again only at the
    /// end of Coroutine, so the button does not respond while the camera sequence runs.
    /// </summary>
    public GameObject canShuTiaoZhengButton;
    /// <summary>
    /// bg is loaded as the clip when the parameter step opens and bg1 when the weighing step opens;
    /// in both cases the step's finishing code starts it with music.Play.
    /// </summary>
    public AudioClip bg, bg1;
    public AudioSource music;

    public GameObject movie;
    void Awake()
    {
        _instance = this;
    }
    /// <summary>
    /// 总开关按钮
    /// </summary>
    public void ZongKaiGuanButton_tt_8()
    {
        // isClick starts false, so the first press plays the opening states and the second plays
        // the _Guan states; the flag changes only here.
        if (!isClick)
        {
            zongButton.GetComponent<Animator>().Play("Galvitec_TT_ZongButton");
            zongPanel.GetComponent<Animator>().Play("Galvitec_TT_ZongPanel_8");
            isClick = true;
        }
        else
        {
            zongButton.GetComponent<Animator>().Play("Galvitec_TT_ZongButton_Guan");
            zongPanel.GetComponent<Animator>().Play("Galvitec_TT_ZongPanel_8_Guan");
            isClick = false;
        }
        
    }


    /// <summary>
    /// Must run before any test of step; without it, step keeps whatever value the last handler
    /// that called Refresh read.
    /// </summary>
    void Refresh()
    {
        step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
    }

    void Update()
    {


    }


    //频率下拉按钮
    public void PinLvDropDownButton()
    {
        // The flag mirrors the panel's visibility; PinLvChangeButton hides the panel and resets it.
        if (!isPLClick)
        {
            pinLvPanel.SetActive(true);
            isPLClick = true;
        }
        else
        {
            pinLvPanel.SetActive(false);
            isPLClick = false;
        }
    }
    //频率下拉框 
    public void PinLvChangeButton(string str)
    {
        // Coroutine copies pinLvText into t_pinLv two seconds after it starts, so that display
        // shows whichever choice this method last wrote.
        pinLvText.text = str;
        pinLvPanel.SetActive(false);
        isPLClick = false;

    }
    //幅值下拉按钮
    public void ZhenFuDropDownButton()
    {
        // The same applies here: ZhenFuChangeButton hides the panel and resets isZFClick.
        if (!isZFClick)
        {
            zhenFuPanel.SetActive(true);
            isZFClick = true;
        }
        else
        {
            zhenFuPanel.SetActive(false);
            isZFClick = false;
        }
    }
    //幅值下拉菜单
    public void ZhenFuChangeButton(string str)
    {
        // Coroutine does not read zhenFuText; it plays the same Take 001 clip whatever value was
        // chosen here.
        zhenFuText.text = str;
        zhenFuPanel.SetActive(false);
        isZFClick = false;

    }

    /// <summary>
    /// 参数调整按钮，显示参数调整面板
    /// </summary>
    public void CanShuTiaoZhengButton()
    {
        Refresh();
        // The whole handler does nothing unless the manager reports state 0.
        if (step == 0)
        {
            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();//关闭对象碰撞器
            // Blocks repeat presses until Coroutine enables the button again at its end.
            canShuTiaoZhengButton.GetComponent<Button>().enabled = false;
            tiShiImage.SetActive(false);
            // Stops whatever is playing and loads bg without starting it; the last step of
            // Coroutine plays it.
            music.Stop();
            music.clip = bg;
            // The flag is set here and cleared nowhere in this class, so the panel opens only on
            // the first press; later presses in state 0 still close colliders, hide the prompt and
            // stop the music.
            if (!isCanShuTiaoZhengButtonClick)
            {
                canShuTiaoZheng.SetActive(true);
                isCanShuTiaoZhengButtonClick = true;
            }
        }
    }
    /// <summary>
    /// 参数调整面板的确定按钮
    /// </summary>
    public void CanShu_OK()
    {
        Refresh();
        // The step stays 0 for the whole sequence because StepNext is only called when Coroutine
        // finishes.
        if (step == 0)
        {
            canShuTiaoZheng.SetActive(false);
            StartCoroutine(Coroutine());
        }
    }

    /// <summary>
    /// A timed camera sequence: about three seconds on the frequency camera, then the length of
    /// zhenFu's Take 001 clip on the other camera, then half a second before control returns to the
    /// user. With a 2-second clip the whole run takes about 5.5 seconds.
    /// </summary>
    IEnumerator Coroutine()
    {
        
        cam_PinLv.SetActive(true);//频率相机打开
        // FSP stays hidden until both camera views are done.
        FSP.SetActive(false);
        yield return new WaitForSeconds(1);
        t_Canvas.SetActive(true);
        yield return new WaitForSeconds(1);
        // Reads the chosen frequency text at this moment, two seconds into the sequence.
        t_pinLv.text = pinLvText.text;
        yield return new WaitForSeconds(1);

        cam_PinLv.SetActive(false);//频率相机关闭
        cam_ZhenFu.SetActive(true);//振幅相机打开
        zhenFu.GetComponent<Animation>().Play("Take 001");
        // Waits exactly the clip's length in seconds, read from its AnimationState, so the camera
        // switch follows the end of the clip.
        yield return new WaitForSeconds(zhenFu.GetComponent<Animation>()["Take 001"].length);
        cam_ZhenFu.SetActive(false);//振幅相机关闭
        FSP.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // Reopens the colliders closed in CanShuTiaoZhengButton, then advances the manager's step;
        // MeiYangChengQuButton acts only once Refresh reports 1.
        tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();//开启对象碰撞器
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext();
        canShuTiaoZhengButton.GetComponent<Button>().enabled = true;
        tiShiImage.SetActive(true);
        wenXin.text = "请进行煤样称取操作";
        // Plays bg, the clip loaded in CanShuTiaoZhengButton.
        music.Play();
    }


    /// <summary>
    /// 煤样称取按钮，显示煤样称取面板
    /// </summary>
    public void MeiYangChengQuButton()
    {
        Refresh();
        // Acts only in state 1. Unlike the parameter button, a second press here hides the panel
        // again, though the colliders stay closed and the music stays stopped either way.
        if (step == 1)
        {
            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            music.Stop();
            music.clip = bg1;
            tiShiImage.SetActive(false);
            if (!isMeiYangChengQuButtonClick)
            {
                meiYangChengQu.SetActive(true);
                isMeiYangChengQuButtonClick = true;
            }
            else
            {
                meiYangChengQu.SetActive(false);
                isMeiYangChengQuButtonClick = false;
            }
        }

    }
    //煤样称取面板的确定按钮
    public void MeiYang_OK()
    {
        // Has no state check; it only swaps the weighing panel for the data entry panel.
        meiYangChengQu.SetActive(false);
        luRuShuJu.SetActive(true);
    }
    /// <summary>
    /// 录入数据面板的确定按钮
    /// </summary>
    public void LuRuShuJu_OK()
    {
        Refresh();
        // Every entry must hold a number: JiSuan parses them all at the weighing step, after the
        // colliders are closed.
        float value;
        foreach (Text entry in new Text[] { y_r1, y_r2, y_r3, y_r4, y_r5, y_r6, y_r7, y_r8, y_a1, y_a2, y_a3, y_a4, y_a5, y_a6, y_a7, y_a8 })
        {
            // The check runs before the state test, so a single unreadable label ends the handler
            // in any state, with no message and nothing changed.
            if (!float.TryParse(entry.text, out value)) return;
        }
        if (step == 1)
        {
            luRuShuJu.SetActive(false);
            pen.SetActive(true);

            jianTou.SetActive(true);
            
            jianTou.GetComponent<Animator>().Play("Galvitec_TT_ZongKaiGuanJianTou");
            // Reopens the colliders closed in MeiYangChengQuButton and advances the step; the
            // music.Play below starts bg1, which was loaded there.
            tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();
            tt.GetComponent<Galvitec_TT_MainManage>().StepNext();
            tiShiImage.SetActive(true);
            wenXin.text = "启动跳汰机";
            music.Play();
        }
    }
    //随机数据
    public void Shili1()
    {
        // Writes fixed sample strings. The eight r values of every sample set add up to exactly
        // 100.00, here 29.50 + 32.50 + 8.97 + 2.11 + 2.09 + 1.34 + 1.70 + 21.79.
        y_input_r1.text = "29.50";
        y_input_r2.text = "32.50";
        y_input_r3.text = "8.97";
        y_input_r4.text = "2.11";
        y_input_r5.text = "2.09";
        y_input_r6.text = "1.34";
        y_input_r7.text = "1.70";
        y_input_r8.text = "21.79";

        y_input_a1.text = "4.95";
        y_input_a2.text = "8.38";
        y_input_a3.text = "20.41";
        y_input_a4.text = "31.99";
        y_input_a5.text = "40.07";
        y_input_a6.text = "45.87";
        y_input_a7.text = "55.55";
        y_input_a8.text = "85.42";
    }
    public void Shili2()
    {
        // These r values also total 100.00: 27.44 + 44.29 + 9.73 + 3.06 + 1.81 + 0.78 + 1.68 +
        // 11.21.
        y_input_r1.text = "27.44";
        y_input_r2.text = "44.29";
        y_input_r3.text = "9.73";
        y_input_r4.text = "3.06";
        y_input_r5.text = "1.81";
        y_input_r6.text = "0.78";
        y_input_r7.text = "1.68";
        y_input_r8.text = "11.21";

        y_input_a1.text = "4.31";
        y_input_a2.text = "8.87";
        y_input_a3.text = "18.97";
        y_input_a4.text = "30.41";
        y_input_a5.text = "40.41";
        y_input_a6.text = "46.91";
        y_input_a7.text = "56.82";
        y_input_a8.text = "85.12";
    }
    public void Shili3()
    {
        // The r values total 100.00 here too, even though most of the weight sits in the second
        // and eighth rows (41.26 and 34.91).
        y_input_r1.text = "2.25";
        y_input_r2.text = "41.26";
        y_input_r3.text = "14.89";
        y_input_r4.text = "4.30";
        y_input_r5.text = "1.11";
        y_input_r6.text = "0.62";
        y_input_r7.text = "0.66";
        y_input_r8.text = "34.91";

        y_input_a1.text = "3.11";
        y_input_a2.text = "7.85";
        y_input_a3.text = "15.37";
        y_input_a4.text = "25.54";
        y_input_a5.text = "35.58";
        y_input_a6.text = "41.06";
        y_input_a7.text = "53.16";
        y_input_a8.text = "87.66";
    }
    public void Shili4()
    {
        // The r values again total 100.00, with most of the weight in the first two rows (42.01 +
        // 38.34 = 80.35).
        y_input_r1.text = "42.01";
        y_input_r2.text = "38.34";
        y_input_r3.text = "7.16";
        y_input_r4.text = "3.54";
        y_input_r5.text = "1.64";
        y_input_r6.text = "0.88";
        y_input_r7.text = "0.85";
        y_input_r8.text = "5.58";

        y_input_a1.text = "4.40";
        y_input_a2.text = "7.41";
        y_input_a3.text = "16.10";
        y_input_a4.text = "23.64";
        y_input_a5.text = "30.38";
        y_input_a6.text = "35.50";
        y_input_a7.text = "47.15";
        y_input_a8.text = "83.61";
    }
    public void Shili5()
    {
        // The r values total 100.00: 10.69 + 46.15 + 20.14 + 5.17 + 2.55 + 1.62 + 2.13 + 11.55.
        y_input_r1.text = "10.69";
        y_input_r2.text = "46.15";
        y_input_r3.text = "20.14";
        y_input_r4.text = "5.17";
        y_input_r5.text = "2.55";
        y_input_r6.text = "1.62";
        y_input_r7.text = "2.13";
        y_input_r8.text = "11.55";

        y_input_a1.text = "3.46";
        y_input_a2.text = "8.23";
        y_input_a3.text = "15.50";
        y_input_a4.text = "25.50";
        y_input_a5.text = "34.28";
        y_input_a6.text = "42.94";
        y_input_a7.text = "52.91";
        y_input_a8.text = "79.64";
    }


    //计算
    public void JiSuan()
    {
        // float.Parse uses the current culture and throws on text it cannot read; LuRuShuJu_OK
        // checks the same sixteen labels with TryParse first, which uses the same culture.
        yuan_r1 = float.Parse(y_r1.text);
        yuan_r2 = float.Parse(y_r2.text);
        yuan_r3 = float.Parse(y_r3.text);
        yuan_r4 = float.Parse(y_r4.text);
        yuan_r5 = float.Parse(y_r5.text);
        yuan_r6 = float.Parse(y_r6.text);
        yuan_r7 = float.Parse(y_r7.text);
        yuan_r8 = float.Parse(y_r8.text);

        yuan_a1 = float.Parse(y_a1.text);
        yuan_a2 = float.Parse(y_a2.text);
        yuan_a3 = float.Parse(y_a3.text);
        yuan_a4 = float.Parse(y_a4.text);
        yuan_a5 = float.Parse(y_a5.text);
        yuan_a6 = float.Parse(y_a6.text);
        yuan_a7 = float.Parse(y_a7.text);
        yuan_a8 = float.Parse(y_a8.text);

        // New draws on every call; because both splits depend on these values, pressing the data
        // button again gives different product figures from the same input.
        gan_I = Random.Range(0.15f, 0.20f);
        gan_δp = Random.Range(1.85f, 1.95f);

        mei_I = Random.Range(0.20f, 0.25f);
        mei_δp = Random.Range(1.45f, 1.55f);
        //干矸石计算
        one_t1 = 1.553f / gan_I * Mathf.Log10((0.20f + 0.0000005f) / (gan_δp - 1));
        one_t2 = 1.553f / gan_I * Mathf.Log10((0.35f + 0.0000002f) / (gan_δp - 1));
        one_t3 = 1.553f / gan_I * Mathf.Log10((0.45f + 0.0000005f) / (gan_δp - 1));
        one_t4 = 1.553f / gan_I * Mathf.Log10((0.55f - 0.0000005f) / (gan_δp - 1));
        one_t5 = 1.553f / gan_I * Mathf.Log10((0.65f + 0.0000000f) / (gan_δp - 1));
        one_t6 = 1.553f / gan_I * Mathf.Log10((0.75f + 0.0000000f) / (gan_δp - 1));
        one_t7 = 1.553f / gan_I * Mathf.Log10((0.90f + 0.0000000f) / (gan_δp - 1));
        one_t8 = 1.553f / gan_I * Mathf.Log10((1.30f + 0.0000000f) / (gan_δp - 1));

        // Dividing by √2 makes the erf in Fenpeilv give the normal distribution of t; for t ≈
        // 1.417, x ≈ 1.002.
        one_x1 = one_t1 / Mathf.Sqrt(2);
        one_x2 = one_t2 / Mathf.Sqrt(2);
        one_x3 = one_t3 / Mathf.Sqrt(2);
        one_x4 = one_t4 / Mathf.Sqrt(2);
        one_x5 = one_t5 / Mathf.Sqrt(2);
        one_x6 = one_t6 / Mathf.Sqrt(2);
        one_x7 = one_t7 / Mathf.Sqrt(2);
        one_x8 = one_t8 / Mathf.Sqrt(2);

        // Must follow the x assignments, because Fenpeilv reads one_x1..one_x8 from the fields.
        Fenpeilv();
        //干矸石计算产品
        gan_r1 = one_f1 * yuan_r1 / 100;
        gan_r2 = one_f2 * yuan_r2 / 100;
        gan_r3 = one_f3 * yuan_r3 / 100;
        gan_r4 = one_f4 * yuan_r4 / 100;
        gan_r5 = one_f5 * yuan_r5 / 100;
        gan_r6 = one_f6 * yuan_r6 / 100;
        gan_r7 = one_f7 * yuan_r7 / 100;
        gan_r8 = one_f8 * yuan_r8 / 100;

        // Only the r values differ between groups; every product row carries the same a as its
        // feed row, which the weighted means below rely on.
        gan_a1 = yuan_a1;
        gan_a2 = yuan_a2;
        gan_a3 = yuan_a3;
        gan_a4 = yuan_a4;
        gan_a5 = yuan_a5;
        gan_a6 = yuan_a6;
        gan_a7 = yuan_a7;
        gan_a8 = yuan_a8;

        //中煤密度计算
        two_t1 = 1.553f / mei_I * Mathf.Log10((0.20f + 0.0000005f) / (mei_δp - 1));
        two_t2 = 1.553f / mei_I * Mathf.Log10((0.35f + 0.0000002f) / (mei_δp - 1));
        two_t3 = 1.553f / mei_I * Mathf.Log10((0.45f + 0.0000005f) / (mei_δp - 1));
        two_t4 = 1.553f / mei_I * Mathf.Log10((0.55f - 0.0000005f) / (mei_δp - 1));
        two_t5 = 1.553f / mei_I * Mathf.Log10((0.65f + 0.0000000f) / (mei_δp - 1));
        two_t6 = 1.553f / mei_I * Mathf.Log10((0.75f + 0.0000000f) / (mei_δp - 1));
        two_t7 = 1.553f / mei_I * Mathf.Log10((0.90f + 0.0000000f) / (mei_δp - 1));
        two_t8 = 1.553f / mei_I * Mathf.Log10((1.30f + 0.0000000f) / (mei_δp - 1));

        two_x1 = two_t1 / Mathf.Sqrt(2);
        two_x2 = two_t2 / Mathf.Sqrt(2);
        two_x3 = two_t3 / Mathf.Sqrt(2);
        two_x4 = two_t4 / Mathf.Sqrt(2);
        two_x5 = two_t5 / Mathf.Sqrt(2);
        two_x6 = two_t6 / Mathf.Sqrt(2);
        two_x7 = two_t7 / Mathf.Sqrt(2);
        two_x8 = two_t8 / Mathf.Sqrt(2);

        // Reads two_x1..two_x8, so it must follow the assignments above.
        Fenpeilv2();//中煤分配率计算
        //中煤密度计算产品
        zhongmei_r1 = two_f1 * (yuan_r1 - gan_r1) / 100;
        zhongmei_r2 = two_f2 * (yuan_r2 - gan_r2) / 100;
        zhongmei_r3 = two_f3 * (yuan_r3 - gan_r3) / 100;
        zhongmei_r4 = two_f4 * (yuan_r4 - gan_r4) / 100;
        zhongmei_r5 = two_f5 * (yuan_r5 - gan_r5) / 100;
        zhongmei_r6 = two_f6 * (yuan_r6 - gan_r6) / 100;
        zhongmei_r7 = two_f7 * (yuan_r7 - gan_r7) / 100;
        zhongmei_r8 = two_f8 * (yuan_r8 - gan_r8) / 100;

        zhongmei_a1 = yuan_a1;
        zhongmei_a2 = yuan_a2;
        zhongmei_a3 = yuan_a3;
        zhongmei_a4 = yuan_a4;
        zhongmei_a5 = yuan_a5;
        zhongmei_a6 = yuan_a6;
        zhongmei_a7 = yuan_a7;
        zhongmei_a8 = yuan_a8;

        //精煤密度计算产品
        jingmei_r1 = yuan_r1 - gan_r1 - zhongmei_r1;
        jingmei_r2 = yuan_r2 - gan_r2 - zhongmei_r2;
        jingmei_r3 = yuan_r3 - gan_r3 - zhongmei_r3;
        jingmei_r4 = yuan_r4 - gan_r4 - zhongmei_r4;
        jingmei_r5 = yuan_r5 - gan_r5 - zhongmei_r5;
        jingmei_r6 = yuan_r6 - gan_r6 - zhongmei_r6;
        jingmei_r7 = yuan_r7 - gan_r7 - zhongmei_r7;
        jingmei_r8 = yuan_r8 - gan_r8 - zhongmei_r8;

        jingmei_a1 = yuan_a1;
        jingmei_a2 = yuan_a2;
        jingmei_a3 = yuan_a3;
        jingmei_a4 = yuan_a4;
        jingmei_a5 = yuan_a5;
        jingmei_a6 = yuan_a6;
        jingmei_a7 = yuan_a7;
        jingmei_a8 = yuan_a8;

        //千厚密度入料加权
        All_yuan_r = yuan_r1 + yuan_r2 + yuan_r3 + yuan_r4 + yuan_r5 + yuan_r6 + yuan_r7 + yuan_r8;
        All_yuan_a = (yuan_r1 * yuan_a1 + yuan_r2 * yuan_a2 + yuan_r3 * yuan_a3 + yuan_r4 * yuan_a4 + yuan_r5 * yuan_a5 + yuan_r6 * yuan_a6 + yuan_r7 * yuan_a7 + yuan_r8 * yuan_a8) / All_yuan_r;
        //千厚密度精煤加权
        All_jingmei_r = jingmei_r1 + jingmei_r2 + jingmei_r3 + jingmei_r4 + jingmei_r5 + jingmei_r6 + jingmei_r7 + jingmei_r8;
        All_jingmei_a = (jingmei_r1 * jingmei_a1 + jingmei_r2 * jingmei_a2 + jingmei_r3 * jingmei_a3 + jingmei_r4 * jingmei_a4 + jingmei_r5 * jingmei_a5 + jingmei_r6 * jingmei_a6 + jingmei_r7 * jingmei_a7 + jingmei_r8 * jingmei_a8) / All_jingmei_r;
        //千厚密度中煤加权
        All_zhongmei_r = zhongmei_r1 + zhongmei_r2 + zhongmei_r3 + zhongmei_r4 + zhongmei_r5 + zhongmei_r6 + zhongmei_r7 + zhongmei_r8;
        All_zhongmei_a = (zhongmei_r1 * zhongmei_a1 + zhongmei_r2 * zhongmei_a2 + zhongmei_r3 * zhongmei_a3 + zhongmei_r4 * zhongmei_a4 + zhongmei_r5 * zhongmei_a5 + zhongmei_r6 * zhongmei_a6 + zhongmei_r7 * zhongmei_a7 + zhongmei_r8 * zhongmei_a8) / All_zhongmei_r;
        //千厚密度干矸石加权
        All_gan_r = gan_r1 + gan_r2 + gan_r3 + gan_r4 + gan_r5 + gan_r6 + gan_r7 + gan_r8;
        All_gan_a = (gan_r1 * gan_a1 + gan_r2 * gan_a2 + gan_r3 * gan_a3 + gan_r4 * gan_a4 + gan_r5 * gan_a5 + gan_r6 * gan_a6 + gan_r7 * gan_a7 + gan_r8 * gan_a8) / All_gan_r;

    }
    //分配率1
    public void Fenpeilv()
    {
        // For each row, f = 100 · (0.5 + 0.5641895 · S(x)), where S(x) is the first nine terms of
        // the Maclaurin series that, multiplied by 2/√π, gives erf(x). Since 0.5641895 is 1/√π, f
        // ≈ 100 · (0.5 + 0.5 · erf(x)). Outside ±1.79 the series is skipped and f is set to
        // exactly 0 or 100. Example: x ≈ 1.002 gives erf ≈ 0.8435, so f ≈ 92.2.
        if (one_x1 < -1.79)
        {
            one_f1 = 0;
        }
        else if (one_x1 > 1.79)
        {
            one_f1 = 100;
        }
        else
        {
            one_f1 = (0.5f + 0.5641895f * (one_x1 - Mathf.Pow(one_x1, 3) / 3 + Mathf.Pow(one_x1, 5) / 10 - Mathf.Pow(one_x1, 7) / 42 + Mathf.Pow(one_x1, 9) / 216 - Mathf.Pow(one_x1, 11) / 1320 + Mathf.Pow(one_x1, 13) / 9360 - Mathf.Pow(one_x1, 15) / 75600 + Mathf.Pow(one_x1, 17) / 685440)) * 100;
        }
        if (one_x2 < -1.79)
        {
            one_f2 = 0;
        }
        else if (one_x2 > 1.79)
        {
            one_f2 = 100;
        }
        else
        {
            one_f2 = (0.5f + 0.5641895f * (one_x2 - Mathf.Pow(one_x2, 3) / 3 + Mathf.Pow(one_x2, 5) / 10 - Mathf.Pow(one_x2, 7) / 42 + Mathf.Pow(one_x2, 9) / 216 - Mathf.Pow(one_x2, 11) / 1320 + Mathf.Pow(one_x2, 13) / 9360 - Mathf.Pow(one_x2, 15) / 75600 + Mathf.Pow(one_x2, 17) / 685440)) * 100;
        }
        if (one_x3 < -1.79)
        {
            one_f3 = 0;
        }
        else if (one_x3 > 1.79)
        {
            one_f3 = 100;
        }
        else
        {
            one_f3 = (0.5f + 0.5641895f * (one_x3 - Mathf.Pow(one_x3, 3) / 3 + Mathf.Pow(one_x3, 5) / 10 - Mathf.Pow(one_x3, 7) / 42 + Mathf.Pow(one_x3, 9) / 216 - Mathf.Pow(one_x3, 11) / 1320 + Mathf.Pow(one_x3, 13) / 9360 - Mathf.Pow(one_x3, 15) / 75600 + Mathf.Pow(one_x3, 17) / 685440)) * 100;
        }
        if (one_x4 < -1.79)
        {
            one_f4 = 0;
        }
        else if (one_x4 > 1.79)
        {
            one_f4 = 100;
        }
        else
        {
            one_f4 = (0.5f + 0.5641895f * (one_x4 - Mathf.Pow(one_x4, 3) / 3 + Mathf.Pow(one_x4, 5) / 10 - Mathf.Pow(one_x4, 7) / 42 + Mathf.Pow(one_x4, 9) / 216 - Mathf.Pow(one_x4, 11) / 1320 + Mathf.Pow(one_x4, 13) / 9360 - Mathf.Pow(one_x4, 15) / 75600 + Mathf.Pow(one_x4, 17) / 685440)) * 100;
        }
        if (one_x5 < -1.79)
        {
            one_f5 = 0;
        }
        else if (one_x5 > 1.79)
        {
            one_f5 = 100;
        }
        else
        {
            one_f5 = (0.5f + 0.5641895f * (one_x5 - Mathf.Pow(one_x5, 3) / 3 + Mathf.Pow(one_x5, 5) / 10 - Mathf.Pow(one_x5, 7) / 42 + Mathf.Pow(one_x5, 9) / 216 - Mathf.Pow(one_x5, 11) / 1320 + Mathf.Pow(one_x5, 13) / 9360 - Mathf.Pow(one_x5, 15) / 75600 + Mathf.Pow(one_x5, 17) / 685440)) * 100;
        }
        if (one_x6 < -1.79)
        {
            one_f6 = 0;
        }
        else if (one_x6 > 1.79)
        {
            one_f6 = 100;
        }
        else
        {
            one_f6 = (0.5f + 0.5641895f * (one_x6 - Mathf.Pow(one_x6, 3) / 3 + Mathf.Pow(one_x6, 5) / 10 - Mathf.Pow(one_x6, 7) / 42 + Mathf.Pow(one_x6, 9) / 216 - Mathf.Pow(one_x6, 11) / 1320 + Mathf.Pow(one_x6, 13) / 9360 - Mathf.Pow(one_x6, 15) / 75600 + Mathf.Pow(one_x6, 17) / 685440)) * 100;
        }
        if (one_x7 < -1.79)
        {
            one_f7 = 0;
        }
        else if (one_x7 > 1.79)
        {
            one_f7 = 100;
        }
        else
        {
            one_f7 = (0.5f + 0.5641895f * (one_x7 - Mathf.Pow(one_x7, 3) / 3 + Mathf.Pow(one_x7, 5) / 10 - Mathf.Pow(one_x7, 7) / 42 + Mathf.Pow(one_x7, 9) / 216 - Mathf.Pow(one_x7, 11) / 1320 + Mathf.Pow(one_x7, 13) / 9360 - Mathf.Pow(one_x7, 15) / 75600 + Mathf.Pow(one_x7, 17) / 685440)) * 100;
        }
        if (one_x8 < -1.79)
        {
            one_f8 = 0;
        }
        else if (one_x8 > 1.79)
        {
            one_f8 = 100;
        }
        else
        {
            one_f8 = (0.5f + 0.5641895f * (one_x8 - Mathf.Pow(one_x8, 3) / 3 + Mathf.Pow(one_x8, 5) / 10 - Mathf.Pow(one_x8, 7) / 42 + Mathf.Pow(one_x8, 9) / 216 - Mathf.Pow(one_x8, 11) / 1320 + Mathf.Pow(one_x8, 13) / 9360 - Mathf.Pow(one_x8, 15) / 75600 + Mathf.Pow(one_x8, 17) / 685440)) * 100;
        }

    }
    //分配率2
    public void Fenpeilv2()
    {
        // Applies the same rule as Fenpeilv to two_x1..two_x8 and stores the results in
        // two_f1..two_f8.
        if (two_x1 < -1.79)
        {
            two_f1 = 0;
        }
        else if (two_x1 > 1.79)
        {
            two_f1 = 100;
        }
        else
        {
            two_f1 = (0.5f + 0.5641895f * (two_x1 - Mathf.Pow(two_x1, 3) / 3 + Mathf.Pow(two_x1, 5) / 10 - Mathf.Pow(two_x1, 7) / 42 + Mathf.Pow(two_x1, 9) / 216 - Mathf.Pow(two_x1, 11) / 1320 + Mathf.Pow(two_x1, 13) / 9360 - Mathf.Pow(two_x1, 15) / 75600 + Mathf.Pow(two_x1, 17) / 685440)) * 100;
        }
        if (two_x2 < -1.79)
        {
            two_f2 = 0;
        }
        else if (two_x2 > 1.79)
        {
            two_f2 = 100;
        }
        else
        {
            two_f2 = (0.5f + 0.5641895f * (two_x2 - Mathf.Pow(two_x2, 3) / 3 + Mathf.Pow(two_x2, 5) / 10 - Mathf.Pow(two_x2, 7) / 42 + Mathf.Pow(two_x2, 9) / 216 - Mathf.Pow(two_x2, 11) / 1320 + Mathf.Pow(two_x2, 13) / 9360 - Mathf.Pow(two_x2, 15) / 75600 + Mathf.Pow(two_x2, 17) / 685440)) * 100;
        }
        if (two_x3 < -1.79)
        {
            two_f3 = 0;
        }
        else if (two_x3 > 1.79)
        {
            two_f3 = 100;
        }
        else
        {
            two_f3 = (0.5f + 0.5641895f * (two_x3 - Mathf.Pow(two_x3, 3) / 3 + Mathf.Pow(two_x3, 5) / 10 - Mathf.Pow(two_x3, 7) / 42 + Mathf.Pow(two_x3, 9) / 216 - Mathf.Pow(two_x3, 11) / 1320 + Mathf.Pow(two_x3, 13) / 9360 - Mathf.Pow(two_x3, 15) / 75600 + Mathf.Pow(two_x3, 17) / 685440)) * 100;
        }
        if (two_x4 < -1.79)
        {
            two_f4 = 0;
        }
        else if (two_x4 > 1.79)
        {
            two_f4 = 100;
        }
        else
        {
            two_f4 = (0.5f + 0.5641895f * (two_x4 - Mathf.Pow(two_x4, 3) / 3 + Mathf.Pow(two_x4, 5) / 10 - Mathf.Pow(two_x4, 7) / 42 + Mathf.Pow(two_x4, 9) / 216 - Mathf.Pow(two_x4, 11) / 1320 + Mathf.Pow(two_x4, 13) / 9360 - Mathf.Pow(two_x4, 15) / 75600 + Mathf.Pow(two_x4, 17) / 685440)) * 100;
        }
        if (two_x5 < -1.79)
        {
            two_f5 = 0;
        }
        else if (two_x5 > 1.79)
        {
            two_f5 = 100;
        }
        else
        {
            two_f5 = (0.5f + 0.5641895f * (two_x5 - Mathf.Pow(two_x5, 3) / 3 + Mathf.Pow(two_x5, 5) / 10 - Mathf.Pow(two_x5, 7) / 42 + Mathf.Pow(two_x5, 9) / 216 - Mathf.Pow(two_x5, 11) / 1320 + Mathf.Pow(two_x5, 13) / 9360 - Mathf.Pow(two_x5, 15) / 75600 + Mathf.Pow(two_x5, 17) / 685440)) * 100;
        }
        if (two_x6 < -1.79)
        {
            two_f6 = 0;
        }
        else if (two_x6 > 1.79)
        {
            two_f6 = 100;
        }
        else
        {
            two_f6 = (0.5f + 0.5641895f * (two_x6 - Mathf.Pow(two_x6, 3) / 3 + Mathf.Pow(two_x6, 5) / 10 - Mathf.Pow(two_x6, 7) / 42 + Mathf.Pow(two_x6, 9) / 216 - Mathf.Pow(two_x6, 11) / 1320 + Mathf.Pow(two_x6, 13) / 9360 - Mathf.Pow(two_x6, 15) / 75600 + Mathf.Pow(two_x6, 17) / 685440)) * 100;
        }
        if (two_x7 < -1.79)
        {
            two_f7 = 0;
        }
        else if (two_x7 > 1.79)
        {
            two_f7 = 100;
        }
        else
        {
            two_f7 = (0.5f + 0.5641895f * (two_x7 - Mathf.Pow(two_x7, 3) / 3 + Mathf.Pow(two_x7, 5) / 10 - Mathf.Pow(two_x7, 7) / 42 + Mathf.Pow(two_x7, 9) / 216 - Mathf.Pow(two_x7, 11) / 1320 + Mathf.Pow(two_x7, 13) / 9360 - Mathf.Pow(two_x7, 15) / 75600 + Mathf.Pow(two_x7, 17) / 685440)) * 100;
        }
        if (two_x8 < -1.79)
        {
            two_f8 = 0;
        }
        else if (two_x8 > 1.79)
        {
            two_f8 = 100;
        }
        else
        {
            two_f8 = (0.5f + 0.5641895f * (two_x8 - Mathf.Pow(two_x8, 3) / 3 + Mathf.Pow(two_x8, 5) / 10 - Mathf.Pow(two_x8, 7) / 42 + Mathf.Pow(two_x8, 9) / 216 - Mathf.Pow(two_x8, 11) / 1320 + Mathf.Pow(two_x8, 13) / 9360 - Mathf.Pow(two_x8, 15) / 75600 + Mathf.Pow(two_x8, 17) / 685440)) * 100;
        }

    }
    /// <summary>
    /// Opens the existing workbook at outputPath and fills spreadsheet rows 12 to 19 with the eight
    /// rows and row 20 with the sums and weighted means, then saves over the same file. Column
    /// pairs D/E, F/G, H/I and J/K hold r and a for the yuan, jingmei, zhongmei and gan groups.
    /// Each value is written as the string from ToString("f2") in the current culture, so 20.0861
    /// lands as the text 20.09, not as a number.
    /// </summary>
    public void WriteExcel(string outputPath)
    {
        FileInfo fileInfo = new FileInfo(outputPath);
        using (ExcelPackage package = new ExcelPackage(fileInfo))
        {
            ExcelWorksheet sheet = package.Workbook.Worksheets[1];
            //入料
            sheet.Cells["D12"].Value = yuan_r1.ToString("f2");
            sheet.Cells["D13"].Value = yuan_r2.ToString("f2");
            sheet.Cells["D14"].Value = yuan_r3.ToString("f2");
            sheet.Cells["D15"].Value = yuan_r4.ToString("f2");
            sheet.Cells["D16"].Value = yuan_r5.ToString("f2");
            sheet.Cells["D17"].Value = yuan_r6.ToString("f2");
            sheet.Cells["D18"].Value = yuan_r7.ToString("f2");
            sheet.Cells["D19"].Value = yuan_r8.ToString("f2");

            sheet.Cells["E12"].Value = yuan_a1.ToString("f2");
            sheet.Cells["E13"].Value = yuan_a2.ToString("f2");
            sheet.Cells["E14"].Value = yuan_a3.ToString("f2");
            sheet.Cells["E15"].Value = yuan_a4.ToString("f2");
            sheet.Cells["E16"].Value = yuan_a5.ToString("f2");
            sheet.Cells["E17"].Value = yuan_a6.ToString("f2");
            sheet.Cells["E18"].Value = yuan_a7.ToString("f2");
            sheet.Cells["E19"].Value = yuan_a8.ToString("f2");

            //精煤
            sheet.Cells["F12"].Value = jingmei_r1.ToString("f2");
            sheet.Cells["F13"].Value = jingmei_r2.ToString("f2");
            sheet.Cells["F14"].Value = jingmei_r3.ToString("f2");
            sheet.Cells["F15"].Value = jingmei_r4.ToString("f2");
            sheet.Cells["F16"].Value = jingmei_r5.ToString("f2");
            sheet.Cells["F17"].Value = jingmei_r6.ToString("f2");
            sheet.Cells["F18"].Value = jingmei_r7.ToString("f2");
            sheet.Cells["F19"].Value = jingmei_r8.ToString("f2");

            sheet.Cells["G12"].Value = jingmei_a1.ToString("f2");
            sheet.Cells["G13"].Value = jingmei_a2.ToString("f2");
            sheet.Cells["G14"].Value = jingmei_a3.ToString("f2");
            sheet.Cells["G15"].Value = jingmei_a4.ToString("f2");
            sheet.Cells["G16"].Value = jingmei_a5.ToString("f2");
            sheet.Cells["G17"].Value = jingmei_a6.ToString("f2");
            sheet.Cells["G18"].Value = jingmei_a7.ToString("f2");
            sheet.Cells["G19"].Value = jingmei_a8.ToString("f2");

            //中煤
            sheet.Cells["H12"].Value = zhongmei_r1.ToString("f2");
            sheet.Cells["H13"].Value = zhongmei_r2.ToString("f2");
            sheet.Cells["H14"].Value = zhongmei_r3.ToString("f2");
            sheet.Cells["H15"].Value = zhongmei_r4.ToString("f2");
            sheet.Cells["H16"].Value = zhongmei_r5.ToString("f2");
            sheet.Cells["H17"].Value = zhongmei_r6.ToString("f2");
            sheet.Cells["H18"].Value = zhongmei_r7.ToString("f2");
            sheet.Cells["H19"].Value = zhongmei_r8.ToString("f2");

            sheet.Cells["I12"].Value = zhongmei_a1.ToString("f2");
            sheet.Cells["I13"].Value = zhongmei_a2.ToString("f2");
            sheet.Cells["I14"].Value = zhongmei_a3.ToString("f2");
            sheet.Cells["I15"].Value = zhongmei_a4.ToString("f2");
            sheet.Cells["I16"].Value = zhongmei_a5.ToString("f2");
            sheet.Cells["I17"].Value = zhongmei_a6.ToString("f2");
            sheet.Cells["I18"].Value = zhongmei_a7.ToString("f2");
            sheet.Cells["I19"].Value = zhongmei_a8.ToString("f2");

            //干矸
            sheet.Cells["J12"].Value = gan_r1.ToString("f2");
            sheet.Cells["J13"].Value = gan_r2.ToString("f2");
            sheet.Cells["J14"].Value = gan_r3.ToString("f2");
            sheet.Cells["J15"].Value = gan_r4.ToString("f2");
            sheet.Cells["J16"].Value = gan_r5.ToString("f2");
            sheet.Cells["J17"].Value = gan_r6.ToString("f2");
            sheet.Cells["J18"].Value = gan_r7.ToString("f2");
            sheet.Cells["J19"].Value = gan_r8.ToString("f2");

            sheet.Cells["K12"].Value = gan_a1.ToString("f2");
            sheet.Cells["K13"].Value = gan_a2.ToString("f2");
            sheet.Cells["K14"].Value = gan_a3.ToString("f2");
            sheet.Cells["K15"].Value = gan_a4.ToString("f2");
            sheet.Cells["K16"].Value = gan_a5.ToString("f2");
            sheet.Cells["K17"].Value = gan_a6.ToString("f2");
            sheet.Cells["K18"].Value = gan_a7.ToString("f2");
            sheet.Cells["K19"].Value = gan_a8.ToString("f2");

            //入料
            sheet.Cells["D20"].Value = All_yuan_r.ToString("f2");
            sheet.Cells["E20"].Value = All_yuan_a.ToString("f2");
            //精煤
            sheet.Cells["F20"].Value = All_jingmei_r.ToString("f2");
            sheet.Cells["G20"].Value = All_jingmei_a.ToString("f2");
            //中煤
            sheet.Cells["H20"].Value = All_zhongmei_r.ToString("f2");
            sheet.Cells["I20"].Value = All_zhongmei_a.ToString("f2");
            //干矸
            sheet.Cells["J20"].Value = All_gan_r.ToString("f2");
            sheet.Cells["K20"].Value = All_gan_a.ToString("f2");

            package.Save();
        }
    }
    //显示数据按钮
    public void Shuju()
    {

        Refresh();
        // The calculation and export happen only in state 9.
        if (step == 9)//调整数据步骤
        {
            tiShiImage.SetActive(false);
            // Runs before any file work, so if a label cannot be parsed the exception leaves the
            // workbook untouched and the step unchanged.
            JiSuan();
            music.Stop();
            // Both paths sit under Application.dataPath, so the xls folder and the template must
            // exist there at run time.
            string source = Application.dataPath + "/xls/tiaotai.xlsx";
            string target = Application.dataPath + "/xls/tiaotai2.xlsx";
            FileInfo file = new FileInfo(target);
            // File.Copy without an overwrite flag throws when the target exists, so an old copy is
            // deleted first and every export starts from the unfilled template.
            if (file.Exists)
            {
                file.Delete();
                File.Copy(source, target);
            }
            else
            {
                File.Copy(source, target);
            }
            // Must follow the copy; by the time WriteExcel returns, its using block has saved and
            // disposed the package, so the file is complete when it is opened below.
            WriteExcel(target);

            // This hands the path to the desktop's file opener.
            Application.OpenURL(target);
            // The step advances only after the whole export, so an exception in the copy or the
            // write leaves the state at 9 and the button can be pressed again.
            tt.GetComponent<Galvitec_TT_MainManage>().StepNext();
        }
    }
    /// <summary>
    /// 演示视频
    /// </summary>
    public void MoviePlay()
    {
        movie.SetActive(true);
    }
    //系统按钮
    public void XiTongButton()
    {
        // A toggle like the dropdowns; isXiTongClick changes only here.
        if (!isXiTongClick)
        {
            xiTongPanel.SetActive(true);
            isXiTongClick = true;
        }
        else
        {
            xiTongPanel.SetActive(false);
            isXiTongClick = false;
        }
    }
    /// <summary>
    /// Each of the Exit, Again and Return buttons only shows a confirmation panel; the matching Ok
    /// handler acts and the Cancel handler just hides the panel again.
    /// </summary>
    public void ExitButton()
    {
        exitPanel.SetActive(true);
    }
    public void ExitOkButton()
    {

        // Return is called before Quit. Both go through the static _instance of SceneChangeUICtrl.
        SceneChangeUICtrl._instance.Return();//回到场景选择界面
        SceneChangeUICtrl._instance.Quit();//退出当前场景

    }
    public void ExitCancelButton()
    {
        exitPanel.SetActive(false);
    }
    public void AgainButton()
    {
        againPanel.SetActive(true);
    }
    public void AgainOkButton()
    {
        // Loads by scene name, while ReturnOkButton loads by build index.
        Application.LoadLevel("Galvitec_TT");
    }
    public void AgainCancelButton()
    {
        againPanel.SetActive(false);
    }
    public void ReturnButton()
    {
        returnPanel.SetActive(true);
    }
    public void ReturnOkButton()
    {
        SceneChangeUICtrl._instance.Return();//回到场景选择界面
        // The target is whichever scene sits at build index 1, after SceneChangeUICtrl has run
        // Return.
        Application.LoadLevel(1);
    }
    public void ReturnCancelButton()
    {
        returnPanel.SetActive(false);
    }
    //关闭文心提示音乐
    public void TiShiOKButton()
    {
        // The music stops only while the prompt image is inactive, but playOnAwake is cleared
        // either way; that flag affects only the next time the AudioSource wakes, not a clip that
        // is already playing.
        if (!tiShiImage.active)
        {
            music.Stop();
        }
        music.playOnAwake = false;
    }

}
