/*
 * Holds the step counter that the FXZ instrument scripts poll through GetState and advance through
 * StepNext. It also keeps a score made of a 20-point time part and an 80-point operation part.
 * CloseObjBoxCollider and OpenObjBoxCollider switch the BoxColliders of obj[0] to obj[7] together,
 * so callers can block clicks while an animation runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_FXZ_MainManage : MonoBehaviour {

	//流程推进
	private int stepState;

	//操作状态
	private int operationState = 1;
	//分数类
	private float totalScore = 0;      //总分 
	private float timeScore = 20;      //时间分
	private float operationScore = 80; //操作分
	//误差减操作分
	private bool[] decreaselist;

	public GameObject[] obj;

	void Start()
	{
		decreaselist = new bool[15];
	}
	//共用接口
	//操作分误差扣分计算
	public void DecreaseOperationScore(int stepSta, float deScore)
	{
		// Each stepSta (0 to 14, the size set in Start) deducts at most once. For example, deScore
		// 5 sent twice for one step leaves 75, not 70.
		if(!decreaselist[stepSta])
		{
			// The score clamps at zero: with 3 left, a deScore of 5 gives 0.
			if(operationScore - deScore > 0.0f)
			{
				operationScore = operationScore - deScore;
			}
			else
			{
				operationScore = 0;
			}
			decreaselist[stepSta] = true;
		}
	}
	//时间超出规定时间扣分
	public void DecreaseTimeScore()
	{
		timeScore = 0;
	}
	//总分
	public float GetTotalScore()
	{
		totalScore = timeScore + operationScore;
		return totalScore;
	}
	public float GetTimeScore()
	{
		return timeScore;
	}
	public float GetOperationScore()
	{
		return operationScore;
	}
	public int GetOperationState()
	{
		return operationState;
	}
	//进行下一步
	public void StepNext()
	{
		stepState ++;
	}
	//设置当前操作状态
	public int SetOperationState(int oper)
	{
		operationState = oper;
		return operationState;
	}
	//获取步骤
	public int GetState()
	{
		return stepState;
	}
	//回到初始状态
	public void ReturnToNull()
	{
		// Resets the step, the scores and the deduction flags, but not operationState.
		decreaselist = new bool[15];
		stepState = 0;
		//分数类
		totalScore = 0;      //总分 
		timeScore = 20;      //时间分
		operationScore = 80; //操作分
	}
	//关闭仪器碰撞器
	public void CloseObjBoxCollider()
	{
		// obj needs at least eight entries, each with a BoxCollider.
		obj[0].GetComponent<BoxCollider> ().enabled = false;
		obj[1].GetComponent<BoxCollider> ().enabled = false;
		obj[2].GetComponent<BoxCollider> ().enabled = false;
		obj[3].GetComponent<BoxCollider> ().enabled = false;
		obj[4].GetComponent<BoxCollider> ().enabled = false;
		obj[5].GetComponent<BoxCollider> ().enabled = false;
		obj[6].GetComponent<BoxCollider> ().enabled = false;
		obj[7].GetComponent<BoxCollider> ().enabled = false;
	}
	//打开碰撞器
	public void OpenObjBoxCollider()
	{
		obj[0].GetComponent<BoxCollider> ().enabled = true;
		obj[1].GetComponent<BoxCollider> ().enabled = true;
		obj[2].GetComponent<BoxCollider> ().enabled = true;
		obj[3].GetComponent<BoxCollider> ().enabled = true;
		obj[4].GetComponent<BoxCollider> ().enabled = true;
		obj[5].GetComponent<BoxCollider> ().enabled = true;
		obj[6].GetComponent<BoxCollider> ().enabled = true;
		obj[7].GetComponent<BoxCollider> ().enabled = true;
	}

}
