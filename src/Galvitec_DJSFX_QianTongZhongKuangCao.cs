/*
 * At shared step 15, a click on this object plays its pour animation. After 2 seconds it turns off
 * its own highlight and shows name and the separation trough. Half a second later it turns on
 * pen8's highlight, re-enables clicks and advances the step to 16, the step the pen8 click script
 * waits for.
 */
using UnityEngine;
using System.Collections;

public class Galvitec_DJSFX_QianTongZhongKuangCao : MonoBehaviour
{
				public GameObject djs;
				private int step;
				public GameObject tiShiImage;
				public UnityEngine.UI.Text wenXin;

				public GameObject QianTongFenLiCao;


				public GameObject pen8;
				/// <summary>
				/// This field hides the inherited name property, so inside this class name means
				/// this GameObject reference, not the object's name string.
				/// </summary>
				public GameObject name;
				private bool isClick;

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
								Refresh();
								if (step == 15)
								{
												tiShiImage.SetActive(false);
												music.Stop();
												music.clip = bg;

												djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
												transform.GetComponent<Animator>().Play("Galvitec_QianTongZhongKuang_LuoCao");
												StartCoroutine(Wait());

									
											 }


				}
				IEnumerator Wait()
				{
								yield return new WaitForSeconds(2);//等状态动画播放完后在播放下一个状态

								transform.GetComponent<SpectrumController>().enabled = false;
								transform.GetComponent<HighlightableObject>().enabled = false;
								name.SetActive(true);
								QianTongFenLiCao.SetActive(true);
								yield return new WaitForSeconds(0.5f);
								pen8.GetComponent<SpectrumController>().enabled = true;
								pen8.GetComponent<HighlightableObject>().enabled = true;

								// The step reaches 16 only here, 2.5 seconds after the click;
								// until then the manager's colliders stay off.
								djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
								djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
								tiShiImage.SetActive(true);	
								wenXin.text = "将铅铜精选选出的矿浆倒入水槽";
								music.Play();


				}

}
