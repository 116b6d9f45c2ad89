/*
 * At shared step 16, a click on this object plays its pour animation and then runs a timed
 * sequence. The sequence plays the trough animation, switches off this object's highlight and
 * hides kuangJiangPen. Finally it re-enables clicks, advances the step to 17 and shows the next
 * hint and arrow.
 */
using UnityEngine;
using System.Collections;

public class Galvitec_DJSFX_QianTongFenLiJiaKuangJiang : MonoBehaviour
{
				public GameObject djs;
				private int step;
				public GameObject tiShiImage;
				public UnityEngine.UI.Text wenXin;

				public GameObject qianTongFenLiCao;
				public GameObject kuangJiangPen;
				public GameObject jianTou;

				//~~~~几个音频
				public AudioClip bg;
				public AudioSource music;

				private void Refresh()
				{
								step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
				}

				void Update()
				{


				}

				void OnMouseDown()
				{
								// The step is read from the manager on every click, so this object
								// reacts only while the shared step is exactly 16.
								Refresh();
								if (step == 16)
								{
												tiShiImage.SetActive(false);
												music.Stop();
												// The clip is swapped while the music is stopped, so
												// the music.Play at the end of Wait starts bg.
												music.clip = bg;
												// Colliders stay off for the whole 8 seconds of Wait
												// (2 + 2.9 + 0.1 + 3).
												djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
												transform.GetComponent<Animator>().Play("Galvitec_Pen8_JiaKuangJiang");
												StartCoroutine(Wait());
												
								}

				}

				IEnumerator Wait()
				{
								yield return new WaitForSeconds(2);//等状态动画播放完后在播放下一个状态
								qianTongFenLiCao.GetComponent<Animator>().Play("Take 001");
								yield return new WaitForSeconds(2.9f);
									transform.GetComponent<SpectrumController>().enabled = false;
										transform.GetComponent<HighlightableObject>().enabled = false;
								yield return new WaitForSeconds(0.1f);
								kuangJiangPen.SetActive(false);
								yield return new WaitForSeconds(3);
								djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
								djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
								tiShiImage.SetActive(true);
								wenXin.text = "加入铅铜分离所需药剂";
								music.Play();
								jianTou.SetActive(true);
								jianTou.GetComponent<Animator>().Play("Galvitec_DJS_jianTou");


				}
}
