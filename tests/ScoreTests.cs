/*
 * Checks Galvitec_TBS_MainManage's scoring after Start has run through Engine.Call. Operation
 * deductions count once per step, never take the score below zero, and can be taken again after
 * ReturnToNull.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ScoreTests
{
    [Fact]
    public void AnOperationDeductionIsTakenOncePerStepAndNeverBelowZero()
    {
        var manage = new GameObject("tbs").AddComponent<Galvitec_TBS_MainManage>();
        Engine.Call(manage, "Start");

        manage.DecreaseOperationScore(3, 30);
        // Repeating step 3 makes no second deduction, so a single 30 comes off and 50 remains.
        manage.DecreaseOperationScore(3, 30);
        Assert.Equal(50, manage.GetOperationScore());

        // Taking 70 from 50 would give −20, so the score is held at 0.
        manage.DecreaseOperationScore(4, 70);
        Assert.Equal(0, manage.GetOperationScore());

        manage.DecreaseTimeScore();
        Assert.Equal(0, manage.GetTimeScore());
        Assert.Equal(0, manage.GetTotalScore());

        manage.ReturnToNull();
        // After ReturnToNull, step 3 can be deducted again, and the total is 90 after 10 comes
        // off.
        manage.DecreaseOperationScore(3, 10);
        Assert.Equal(90, manage.GetTotalScore());
    }
}
