/*
 * Keeps the shared progress and score of the exercise. It holds a step counter that the click
 * scripts read and advance, an operation score of 80 and a time score of 20 that add up to a 100
 * total, and a per-step flag so each step is penalised at most once. It can also switch the box
 * colliders of ten scene objects off and on, so clicks are blocked while an animation runs.
 */
using UnityEngine;

public class Galvitec_DJSFX_MainManage : MonoBehaviour
{
				private int stepState;//当前步骤状态
				private float totalScore;//总分
				private bool[] decreaselist;//判断哪步错误操作
				private int operationState = 1;
				private float timeScore = 20;//时间分数
				private float operationScore = 80;//操作分数

				void Start()
				{
								// The array is created here, so DecreaseOperationScore needs Start
								// to have run first. Its length of 15 allows stepSta from 0 to 14,
								// and any other value throws IndexOutOfRangeException.
								decreaselist = new bool[15];
				}

				public void DecreaseOperationScore(int stepSta, float deScore)
				{//当前步骤状态，错误得分
								if (!decreaselist[stepSta])//当这一步未扣分时
								{

												// Clamps at zero. With 80 left and deScore 30 the
												// score becomes 50. With 20 left and deScore 30 the
												// difference is not positive, so the score is set to
												// 0 rather than -10. A repeat call for the same
												// stepSta changes nothing.
												if (operationScore - deScore > 0)//当减分前分数大于0时
												{
																operationScore -= deScore;//减分方法
												}
												else
												{
																operationScore = 0;//如果减分前分数为0,就为0分
												}

												decreaselist[stepSta] = true;//扣完分后设置为true
								}
				}

				public void DecreaseTimeScore()//时间减分
				{
								timeScore = 0;//到达实验时间后总时间得分为0
				}

				public float GetTotalScore()//获取总分
				{
								// Recomputed on each call: 20 + 80 = 100 at the start, or 0 + 50 =
								// 50 after DecreaseTimeScore and a 30-point penalty.
								totalScore = timeScore + operationScore;//总分等于操作分数加时间分数
								return totalScore;
				}

				public float GetTimeScore()//获取时间分数
				{
								return timeScore;
				}

				public float GetOperationScore()//获取操作分数
				{
								return operationScore;
				}

				public int GetOperationState()//获取判断对错误操作影响的操作状态
				{
								return operationState;
				}

				public void StepNext()//步数加一
				{
								stepState++;
				}

				public int SetOperationState(int oper)//设置state值
				{
								operationState = oper;
								return operationState;
				}

				public int GetState()//获取当前状态
				{
								return stepState; 
				}

				public void ReturnToNull()//回到初始状态
				{
								// Restores the starting scores and clears every penalty flag;
								// operationState keeps its current value.
								decreaselist = new bool[15];
								stepState = 0;
								totalScore = 0;
								timeScore = 20;
								operationScore = 80;

				}

				public  GameObject[] obj;

				public void CloseObjBoxCollider()
				{
								// obj needs at least ten entries, each with a BoxCollider; only
								// indices 0 to 9 are touched.
								obj[0].GetComponent<BoxCollider>().enabled = false;
								obj[1].GetComponent<BoxCollider>().enabled = false;
								obj[2].GetComponent<BoxCollider>().enabled = false;
								obj[3].GetComponent<BoxCollider>().enabled = false;
								obj[4].GetComponent<BoxCollider>().enabled = false;
								obj[5].GetComponent<BoxCollider>().enabled = false;
								obj[6].GetComponent<BoxCollider>().enabled = false;
								obj[7].GetComponent<BoxCollider>().enabled = false;
								obj[8].GetComponent<BoxCollider>().enabled = false;
								obj[9].GetComponent<BoxCollider>().enabled = false;
				}

				public void OpenObjBoxCollider()
				{
								obj[0].GetComponent<BoxCollider>().enabled = true;
								obj[1].GetComponent<BoxCollider>().enabled = true;
								obj[2].GetComponent<BoxCollider>().enabled = true;
								obj[3].GetComponent<BoxCollider>().enabled = true;
								obj[4].GetComponent<BoxCollider>().enabled = true;
								obj[5].GetComponent<BoxCollider>().enabled = true;
								obj[6].GetComponent<BoxCollider>().enabled = true;
								obj[7].GetComponent<BoxCollider>().enabled = true;
								obj[8].GetComponent<BoxCollider>().enabled = true;
								obj[9].GetComponent<BoxCollider>().enabled = true;
				}
}
