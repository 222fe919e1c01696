/*
 * Exercises delete mode on a scene that holds the gate at (0,0) and a corridor at (1,0). Each test
 * checks what a click removes and how money, payroll and danger change.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Delete mode: what a click removes, and what it costs or gives back.
/// </summary>
public class DeleteTests : Play
{
    /// <summary>
    /// Each test starts at 4850 money, and escape closes the corridor grid before delete mode
    /// opens.
    /// </summary>
    public DeleteTests()
    {
        Run("press GateBtn", "click " + At(0, 0), "press EZbtn1", "click " + At(1, 0), "key escape");
    }

    [Fact]
    public void ClickRemovesACorridorWithAnExplosion()
    {
        Run("press DestroyButton");
        Assert.True(Shown("DestroyTemp") && Shown("DeleteInfoPanel"));
        Assert.False(Shown("shopPanel") || Shown("scpPanel"));
        Assert.True(Locked("ShopBTN") && Locked("DestroyButton"));

        Assert.Contains("Deleted", Run("click " + At(1, 0)));
        Assert.Empty(Placed("corridorEh"));
        Assert.Equal(new[] { new Vector2(1, 0) }, Placed("explosion"));
        // Removing a corridor is free: money stays at 4850.
        Assert.Equal(4850, Money);

        // The explosion outlasts 32 waits and is gone by 34.
        Run("wait 32");
        Assert.NotEmpty(Placed("explosion"));
        Run("wait 2");
        Assert.Empty(Placed("explosion"));

        Run("key escape");
        Assert.False(Shown("DestroyTemp") || Get<PauseMenu>("gui").GridOn);
    }

    [Fact]
    public void BoulderCostsAThousand()
    {
        Run("press DestroyButton", "set topPanel MainTopPanelScript moneyInt 999");
        // Cell (3,3) holds one of three boulders. 999 is short of the 1000 removal price, and
        // paying from 1500 leaves 500.
        Assert.Contains("Not enough money.", Run("click " + At(3, 3)));
        Assert.Equal(3, Placed("boulder").Length);

        Run("set topPanel MainTopPanelScript moneyInt 1500", "click " + At(3, 3));
        Assert.Equal(2, Placed("boulder").Length);
        Assert.Equal(500, Money);
    }

    [Fact]
    public void OfficesGiveBackTheirTemplatesSalary()
    {
        Run("press EZbtn5", "click " + At(2, 0));
        Run("press LCbtn", "click " + At(0, 1), "press LCofficeBtn", "click " + At(0, 2));
        Assert.Equal(110, Payroll);

        // Deleting takes back the template's current SallaryNum, not what the office added. With
        // it set to 30, payroll falls from 110 to 80, and the LC office then takes 60 more.
        Run("press DestroyButton", "set Office1ETemp TemplateScriptEoffice SallaryNum 30", "click " + At(2, 0));
        Assert.Equal(80, Payroll);
        Run("click " + At(0, 2));
        Assert.Equal(20, Payroll);
        Assert.Empty(Placed("Office1E"));
        Assert.Empty(Placed("OfficeLCup"));
    }

    [Fact]
    public void BlastDoorLowersDanger()
    {
        Run("press BlastDoorBtn", "click " + At(1, 0), "key escape", "press DestroyButton", "click " + At(1, 0));

        Assert.Empty(Placed("blastDoorH"));
        Assert.Equal(45 - 5, Danger);
    }

    [Fact]
    public void OtherTagsAndClicksOutsideTheMapRemoveNothing()
    {
        Run("press DestroyButton");
        // The gate cannot be deleted and (2,2) is empty, so both print this message. A click off
        // the map prints neither this message nor an explosion.
        Assert.Contains("Nothing to delete...", Run("click " + At(0, 0)));
        Assert.Single(Placed("gate"));
        Assert.Contains("Nothing to delete...", Run("click " + At(2, 2)));

        string outside = Run("key c", "key c", "click 0 400");
        Assert.DoesNotContain("Nothing to delete...", outside);
        Assert.Empty(Placed("explosion"));
    }
}
