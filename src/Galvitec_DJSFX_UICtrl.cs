/*
 * Drives the scene's buttons: opening and closing the main and system panels, and confirm panels
 * for exit, restart and return. It also handles the reagent dose choice that moves the shared step
 * from 0 to 1, and at step 20 the export of a result spreadsheet. Every step check and advance
 * goes through the manager component on djs. A dose button stores a number in the static
 * yaoJiOption. The export copies a template workbook, writes the table picked by that number
 * through EPPlus, saves it and opens it.
 */
using UnityEngine;
using System.IO;
using OfficeOpenXml;
using System.Diagnostics;

public class Galvitec_DJSFX_UICtrl : MonoBehaviour
{
				/// <summary>
				/// Must carry a Galvitec_DJSFX_MainManage, since each GetComponent call on it here
				/// expects that component.
				/// </summary>
				public GameObject djs;
				private int step;
				public GameObject tiShiImage;
				public UnityEngine.UI.Text wenXin;
				public GameObject zongButton;
				public GameObject zongPanel;
				public GameObject xiTongPanel;
				private bool isClick;//总开关
				private bool isXiTongClick;

				public GameObject exitPanel;
				public GameObject againPanel;
				public GameObject returnPanel;
				public GameObject YaoJiChangePanel;
				public GameObject huangYaoPanel;
				public GameObject liuSuanXinPanel;
				public GameObject liuSuanTongPanel;

				//~~~~几个音频
				public AudioClip bg;
				public AudioSource music;

				private ServiceAPI sa;

				void Refresh()
				{
								// Read before each step check, because other scripts advance the
								// step between button presses.
								step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
				}

				void Update()
				{


				}
				public GameObject movie;
				public void MoviePlay()
				{
								movie.SetActive(true);
				}

				/// <summary>
				/// 总开关
				/// </summary>
				public void ZongKaiGuanButton()
				{
								// A first press plays the open animations and sets isClick; the
								// next press plays the close animations and clears it, so presses
								// alternate. The animations are started by state name, so a
								// renamed Animator state stops them playing.
								if (!isClick)
								{
												zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton");
												zongPanel.GetComponent<Animator>().Play("Galvitec_DJS_ZongPanel");//开动画

												isClick = true;
								}
								else
								{
												zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton_Guan");//关
												zongPanel.GetComponent<Animator>().Play("Galvitec_DJS_ZongPanel_Guan");

												isClick = false;

								}
				}

				/// <summary>
				/// 系统开关
				/// </summary>
				public void XiTongButton()
				{
								// Same alternation as ZongKaiGuanButton, but the system panel is
								// shown and hidden with SetActive instead of animations.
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
				/// 退出键 OK键
				/// </summary>
				public void ExitButton()
				{
								// Exit, restart and return each use a two-press confirm: the first
								// button only shows its panel, the Ok button acts, and the Cancel
								// button hides the panel again.
								exitPanel.SetActive(true);
				}
				public void ExitOkButton()
				{
								SceneChangeUICtrl._instance.Return();
								SceneChangeUICtrl._instance.Quit();
				}
				public void ExitCancelButton()
				{
								exitPanel.SetActive(false);
				}
				/// <summary>
				/// 重做键 OK键
				/// </summary>
				public void AgainButton()
				{
								againPanel.SetActive(true);
				}
				public void AgainOkButton()
				{
								// Reloading the scene by name rebuilds its objects, so the manager
								// starts again at step 0 with full scores; the static yaoJiOption
								// keeps its value through the reload.
								Application.LoadLevel("Galvitec_DJS");
				}
				public void AgainCancelButton()
				{
								againPanel.SetActive(false);
				}
				/// <summary>
				/// 返回主场景键 OK按钮
				/// </summary>
				public void ReturnButton()
				{
								returnPanel.SetActive(true);
				}
				public void ReturnOkButton()
				{
								SceneChangeUICtrl._instance.Return();
								// Loads the scene at build index 1 in the build settings, after
								// Return is called on the shared SceneChangeUICtrl.
								Application.LoadLevel(1);
				}
				public void ReturnCancelButton()
				{
								returnPanel.SetActive(false);
				}

				/// <summary>
				/// 操作开关
				/// </summary>
				public void CaoZuoButton()
				{
								Refresh();
								// Acts only at step 0. It shows the dose panel and keeps colliders
								// off until a dose button turns them back on. The clip is swapped
								// while stopped, so the music.Play in the dose button starts bg.
								if (step == 0)
								{
												YaoJiChangePanel.SetActive(true);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
												tiShiImage.SetActive(false);
												//音乐关闭
												music.Stop();
												music.clip = bg;
								}

				}

				/// <summary>
				/// Each dose button stores a choice in the static yaoJiOption, which later picks the assay
				/// table written to the spreadsheet, and advances from step 0 to 1. The step 0
				/// check lets only the first choice count.
				/// </summary>
				public void HuangYao_60()
				{
								Refresh();
								if (step == 0)
								{
												// Options map as HuangYao_60 1, HuangYao_40 2,
												// HuangYao_20 3, Zn2SO4_1 1, Zn2SO4_2 4, Cu2SO4_1 1,
												// Cu2SO4_2 5. Three buttons share option 1 and so
												// export the same table.
												yaoJiOption = 1;
												huangYaoPanel.SetActive(false);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												tiShiImage.SetActive(true);
												wenXin.text = "使用研磨机研磨矿石";
												music.Play();
								}

				}
				public void HuangYao_40()
				{
								Refresh();
								if (step == 0)
								{
												// Example: pressing this stores 2, so the export at
												// step 20 runs case 2 and D7 receives the text 0.66.
												yaoJiOption = 2;
												huangYaoPanel.SetActive(false);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												tiShiImage.SetActive(true);
												wenXin.text = "使用研磨机研磨矿石";
												music.Play();
								}
				}

				public void HuangYao_20()
				{
								Refresh();
								if (step == 0)
								{
												yaoJiOption = 3;
												huangYaoPanel.SetActive(false);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												tiShiImage.SetActive(true);
												wenXin.text = "使用研磨机研磨矿石";
												music.Play();
								}
				}

				public void Zn2SO4_1()
				{
								Refresh();
								if (step == 0)
								{
												yaoJiOption = 1;
												liuSuanXinPanel.SetActive(false);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												tiShiImage.SetActive(true);
												wenXin.text = "使用研磨机研磨矿石";
												music.Play();
								}
				}

				public void Zn2SO4_2()
				{
								Refresh();
								if (step == 0)
								{
												yaoJiOption = 4;
												liuSuanXinPanel.SetActive(false);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												tiShiImage.SetActive(true);
												wenXin.text = "使用研磨机研磨矿石";
												music.Play();
								}
				}

				public void Cu2SO4_1()
				{
								Refresh();
								if (step == 0)
								{
												yaoJiOption = 1;
												liuSuanTongPanel.SetActive(false);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												tiShiImage.SetActive(true);
												wenXin.text = "使用研磨机研磨矿石";
												music.Play();
								}
				}

				public void Cu2SO4_2()
				{
								Refresh();
								if (step == 0)
								{
												// Option 5 comes only from this button; its table
												// matches option 1 in rows 7 to 9 and differs from
												// row 10 on.
												yaoJiOption = 5;
												liuSuanTongPanel.SetActive(false);
												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												tiShiImage.SetActive(true);
												wenXin.text = "使用研磨机研磨矿石";
												music.Play();
								}
				}

				public void ReadOutButton()// 导出测试数据
				{
								Refresh();
								// Export runs only at step 20, and the step then moves to 21, so a
								// second press exports nothing. If ReadOut throws, for example
								// when the template file is absent, StepNext is never reached and
								// the step stays at 20.
								if (step == 20)
								{
												tiShiImage.SetActive(false);
												music.Stop();
												ReadOut();

												djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
												djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
												
								}

				}

				private void  ReadOut()
				{
								// Application.dataPath is the project's Assets folder in the
								// editor and the player's data folder in a build, so DJSFX.xlsx
								// must sit in an xls folder there.
								string source = Application.dataPath + "/xls/DJSFX.xlsx";
								string target = Application.dataPath + "/xls/DJSFX2.xlsx";

								FileInfo t = new FileInfo(target);
								// File.Copy without the overwrite flag throws IOException when the
								// target exists, so an earlier export is deleted first. Both
								// branches then make a fresh copy of the template before writing.
								if (t.Exists)
								{
												t.Delete();
												File.Copy(source, target);
								}
								else
								{
												File.Copy(source, target);
								}

								// Writing goes into the copy, so the template stays unchanged for
								// the next export.
								WriteExcel_Djsfx(target);
								// Passing a local file path to OpenURL hands the workbook to the
								// system's default program for xlsx files.
								Application.OpenURL(target);
				}
				/// <summary>
				/// Being static, yaoJiOption keeps its value across scene reloads, so a restart without a new
				/// dose choice reuses the earlier one.
				/// </summary>
				public static int yaoJiOption;
				/// <summary>
				/// Opens the existing workbook at outputPath, fills the table for the current
				/// yaoJiOption and saves it over the same file. When the option has no case,
				/// nothing is written.
				/// </summary>
				public void  WriteExcel_Djsfx(	string outputPath)
				{

									FileInfo fi = new FileInfo(outputPath);//~~~~~~~文件路径名读进来了
										// Each case calls Save inside this block, before the
										// package is disposed when the block ends.
										using (ExcelPackage package = new ExcelPackage(fi))//using是.net中一种管理资源的机制，可以动态管理资源
										{
												// The template must have a sheet at index 1 of this
												// collection, or the lookup fails before anything is
												// written.
												ExcelWorksheet sheet = package.Workbook.Worksheets[1];//~~~~~从第一个工作簿开始

                                              
												// Rows 7 to 13 and columns D to G are written as
												// text strings, not numbers. If yaoJiOption is 0 or not 1 to
												// 5, nothing is written or saved, and the file is
												// opened as a plain copy of the template.
												switch (yaoJiOption)
												{
												// Reached from HuangYao_60, Zn2SO4_1 and Cu2SO4_1.
												case 1:
																sheet.Cells["D7"].Value = "0.86";
																sheet.Cells["E7"].Value = "17.47";
																sheet.Cells["F7"].Value = "14.45";
																sheet.Cells["G7"].Value = "4.12";

																sheet.Cells["D8"].Value = "9.60";
																sheet.Cells["E8"].Value = "0.45";
																sheet.Cells["F8"].Value = "59.58";
																sheet.Cells["G8"].Value = "2.01";
											
																sheet.Cells["D9"].Value = "1.73";
																sheet.Cells["E9"].Value = "0.52";
																sheet.Cells["F9"].Value = "19.19";
																sheet.Cells["G9"].Value = "3.08";

																sheet.Cells["D10"].Value = "2.60";
																sheet.Cells["E10"].Value = "0.57";
																sheet.Cells["F10"].Value = "1.67";
																sheet.Cells["G10"].Value = "57.36";

																sheet.Cells["D11"].Value = "5.10";
																sheet.Cells["E11"].Value = "0.31";
																sheet.Cells["F11"].Value = "4.81";
																sheet.Cells["G11"].Value = "2.62";

																sheet.Cells["D12"].Value = "80.11";
																sheet.Cells["E12"].Value = "0.02";
																sheet.Cells["F12"].Value = "0.25";
																sheet.Cells["G12"].Value = "0.05";

																// D13 is 100.00 in every case, and E13 to G13 are
																// 0.25, 6.66 and 1.95 in cases 1 to 4.
																sheet.Cells["D13"].Value = "100.00";
																sheet.Cells["E13"].Value = "0.25";
																sheet.Cells["F13"].Value = "6.66";
																sheet.Cells["G13"].Value = "1.95";

												

									
										

									
																package.Save();
																break;
												// Cases 2 and 3 share columns E to G in rows 7 to 9
												// and all of row 13. They differ in column D of rows
												// 7 to 9 and in rows 10 to 12.
												case 2:
																sheet.Cells["D7"].Value = "0.66";
																sheet.Cells["E7"].Value = "17.27";
																sheet.Cells["F7"].Value = "14.25";
																sheet.Cells["G7"].Value = "4.12";

																sheet.Cells["D8"].Value = "7.60";
																sheet.Cells["E8"].Value = "0.40";
																sheet.Cells["F8"].Value = "59.28";
																sheet.Cells["G8"].Value = "2.01";

																sheet.Cells["D9"].Value = "1.53";
																sheet.Cells["E9"].Value = "0.62";
																sheet.Cells["F9"].Value = "20.19";
																sheet.Cells["G9"].Value = "2.88";

																sheet.Cells["D10"].Value = "2.60";
																sheet.Cells["E10"].Value = "0.77";
																sheet.Cells["F10"].Value = "2.57";
																sheet.Cells["G10"].Value = "57.16";

																sheet.Cells["D11"].Value = "5.10";
																sheet.Cells["E11"].Value = "0.56";
																sheet.Cells["F11"].Value = "6.41";
																sheet.Cells["G11"].Value = "3.02";

																sheet.Cells["D12"].Value = "82.51";
																sheet.Cells["E12"].Value = "0.06";
																sheet.Cells["F12"].Value = "1.65";
																sheet.Cells["G12"].Value = "0.11";

																sheet.Cells["D13"].Value = "100.00";
																sheet.Cells["E13"].Value = "0.25";
																sheet.Cells["F13"].Value = "6.66";
																sheet.Cells["G13"].Value = "1.95";

												

											
																package.Save();
																break;
												case 3:
																sheet.Cells["D7"].Value = "0.46";
																sheet.Cells["E7"].Value = "17.27";
																sheet.Cells["F7"].Value = "14.25";
																sheet.Cells["G7"].Value = "4.12";

																sheet.Cells["D8"].Value = "5.60";
																sheet.Cells["E8"].Value = "0.40";
																sheet.Cells["F8"].Value = "59.28";
																sheet.Cells["G8"].Value = "2.01";

																sheet.Cells["D9"].Value = "1.23";
																sheet.Cells["E9"].Value = "0.62";
																sheet.Cells["F9"].Value = "20.19";
																sheet.Cells["G9"].Value = "2.88";

																sheet.Cells["D10"].Value = "2.60";
																sheet.Cells["E10"].Value = "0.97";
																sheet.Cells["F10"].Value = "3.67";
																sheet.Cells["G10"].Value = "57.16";

																sheet.Cells["D11"].Value = "5.10";
																sheet.Cells["E11"].Value = "0.76";
																sheet.Cells["F11"].Value = "8.81";
																sheet.Cells["G11"].Value = "3.12";

																sheet.Cells["D12"].Value = "85.01";
																sheet.Cells["E12"].Value = "0.09";
																sheet.Cells["F12"].Value = "2.92";
																sheet.Cells["G12"].Value = "0.16";

																sheet.Cells["D13"].Value = "100.00";
																sheet.Cells["E13"].Value = "0.25";
																sheet.Cells["F13"].Value = "6.66";
																sheet.Cells["G13"].Value = "1.95";

												
									
																package.Save();
																break;
												// Rows 10 to 13 equal those of case 1; rows 7 to 9
												// differ from it.
												case 4:
																sheet.Cells["D7"].Value = "0.56";
																sheet.Cells["E7"].Value = "16.47";
																sheet.Cells["F7"].Value = "14.45";
																sheet.Cells["G7"].Value = "4.12";

																sheet.Cells["D8"].Value = "6.60";
																sheet.Cells["E8"].Value = "0.45";
																sheet.Cells["F8"].Value = "59.38";
																sheet.Cells["G8"].Value = "2.01";

																sheet.Cells["D9"].Value = "5.03";
																sheet.Cells["E9"].Value = "1.52";
																sheet.Cells["F9"].Value = "43.19";
																sheet.Cells["G9"].Value = "2.58";

																sheet.Cells["D10"].Value = "2.60";
																sheet.Cells["E10"].Value = "0.57";
																sheet.Cells["F10"].Value = "1.67";
																sheet.Cells["G10"].Value = "57.36";

																sheet.Cells["D11"].Value = "5.10";
																sheet.Cells["E11"].Value = "0.31";
																sheet.Cells["F11"].Value = "4.81";
																sheet.Cells["G11"].Value = "2.62";

																sheet.Cells["D12"].Value = "80.11";
																sheet.Cells["E12"].Value = "0.02";
																sheet.Cells["F12"].Value = "0.25";
																sheet.Cells["G12"].Value = "0.05";

																sheet.Cells["D13"].Value = "100.00";
																sheet.Cells["E13"].Value = "0.25";
																sheet.Cells["F13"].Value = "6.66";
																sheet.Cells["G13"].Value = "1.95";

												
											
																package.Save();
																break;
												// E13 is 0.26 here, against 0.25 in every other
												// case.
												case 5:
																sheet.Cells["D7"].Value = "0.86";
																sheet.Cells["E7"].Value = "17.47";
																sheet.Cells["F7"].Value = "14.45";
																sheet.Cells["G7"].Value = "4.12";
																sheet.Cells["D8"].Value = "9.60";
																sheet.Cells["E8"].Value = "0.45";
																sheet.Cells["F8"].Value = "59.58";
																sheet.Cells["G8"].Value = "2.01";
																sheet.Cells["D9"].Value = "1.73";
																sheet.Cells["E9"].Value = "0.52";
																sheet.Cells["F9"].Value = "19.19";
																sheet.Cells["G9"].Value = "3.08";
																sheet.Cells["D10"].Value = "2.20";
																sheet.Cells["E10"].Value = "0.47";
																sheet.Cells["F10"].Value = "1.67";
																sheet.Cells["G10"].Value = "57.36";
																sheet.Cells["D11"].Value = "4.10";
																sheet.Cells["E11"].Value = "0.21";
																sheet.Cells["F11"].Value = "4.21";
																sheet.Cells["G11"].Value = "4.62";
																sheet.Cells["D12"].Value = "81.51";
																sheet.Cells["E12"].Value = "0.05";
																sheet.Cells["F12"].Value = "0.34";
																sheet.Cells["G12"].Value = "0.27";
																sheet.Cells["D13"].Value = "100.00";
																sheet.Cells["E13"].Value = "0.26";
																sheet.Cells["F13"].Value = "6.66";
																sheet.Cells["G13"].Value = "1.95";
																package.Save();
																break;
												}
										}
				}

				public void TiShiOKButton()
				{
								// When the hint image is not active the music stops; when it is
								// active the music keeps playing. playOnAwake is cleared in both
								// cases, so the AudioSource will not start by itself when it next
								// awakes.
								if (!tiShiImage.active)
								{
												music.Stop();

								}
								music.playOnAwake = false;
				}
}
