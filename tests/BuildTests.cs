/*
 * Drives the building shop with player commands and checks the scene after each step. Most tests
 * call PlaceGate first, which leaves 4900 money; every cost below is measured from that amount.
 * Placements are read as clone positions, locks as button interactability, and grid mode as shown
 * objects plus the PauseMenu GridOn flag.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The shop, placement on the grid, unlocks, rotation and cancelling.
/// </summary>
public class BuildTests : Play
{
    /// <summary>
    /// The four top-bar buttons that an open template locks and that cancelling unlocks again.
    /// </summary>
    static readonly string[] topButtons = { "ShopBTN", "SCPbtn", "PauseBTN", "DestroyButton" };

    /// <summary>
    /// Buys the gate and clicks cell (0,0); later placements and unlock checks build on this.
    /// </summary>
    void PlaceGate()
    {
        Run("press GateBtn", "click " + At(0, 0));
    }

    /// <summary>
    /// Each row gives a shop button, the template it shows and the object holding that template's
    /// script. The plus corridor row names grid as its holder, so it only checks the template and
    /// the grid.
    /// </summary>
    [Theory]
    [InlineData("EZbtn1", "corridorEhTemp", "IcorridorETempScriptHolder")]
    [InlineData("EZbtn2", "TcorridorEupTemp", "TcorridorScriptHolder")]
    [InlineData("EZbtn3", "PlusCorridorETemp", "grid")]
    [InlineData("EZbtn4", "LcorridorETemp", "LcorridorETempScriptHolder")]
    [InlineData("EZbtn5", "Office1ETemp", "Office1ETempScriptHolder")]
    [InlineData("EZbtn6", "Office2ETemp", "Office2ETempScriptHolder")]
    [InlineData("BlastDoorBtn", "blastDoorHTemp", "blastDoorRotateScriptHolder")]
    public void ShopButtonShowsItsTemplateAndLocksTheTopButtons(string button, string template, string holder)
    {
        PlaceGate();
        Run("press ShopBTN");

        Assert.Contains("Payment Succesfull", Run("press " + button));
        Assert.True(Shown(template) && Shown(holder) && Shown("grid"));
        Assert.False(Shown("shopPanel"));
        Assert.All(topButtons, b => Assert.True(Locked(b)));
    }

    [Fact]
    public void GateNeedsMoneyToOpen()
    {
        Run("set topPanel MainTopPanelScript moneyInt 99");

        Assert.Contains("Not enough Money", Run("press GateBtn"));
        Assert.False(Shown("gateTemp") || Shown("grid"));
        Assert.False(Locked("ShopBTN"));
    }

    [Fact]
    public void CorridorIsPlacedOnTheSnappedCellForItsCost()
    {
        PlaceGate();
        // 936 360 is 36 and 40 pixels off cell (1,0)'s point 900 400, so the click snaps to that
        // cell. Money falls from 4900 to 4850, and the template stays shown.
        Run("press EZbtn1", "click 936 360");

        Assert.Equal(new[] { new Vector2(1, 0) }, Placed("corridorEh"));
        Assert.Equal(4850, Money);
        Assert.True(Shown("corridorEhTemp"));
    }

    [Fact]
    public void PlacementRefusesTakenCellsOutsideTheMapAndTooLittleMoney()
    {
        PlaceGate();
        // Cell (3,3) already holds a boulder, so this click is refused.
        Run("press EZbtn1", "click " + At(3, 3));
        Assert.Empty(Placed("corridorEh"));

        // Two zoom presses widen the view, so screen point 0 400 falls outside the map.
        Run("key c", "key c", "click 0 400");
        Assert.Empty(Placed("corridorEh"));

        // A third zoom press brings the size back to 4, so At matches the cells again. With 49
        // money, one short of 50, the corridor is refused.
        Run("key c", "set topPanel MainTopPanelScript moneyInt 49", "click " + At(1, 0));
        Assert.Empty(Placed("corridorEh"));
        Assert.Equal(49, Money);
    }

    [Fact]
    public void EscapeClosesTheGridUnlessDontCancleAfterBought()
    {
        PlaceGate();
        // With DontCancleAfterBought set, escape leaves the template open; clearing the flag lets
        // escape close everything.
        Run("press EZbtn1", "set corridorEhTemp TemplateScript DontCancleAfterBought true", "key escape");
        Assert.True(Shown("corridorEhTemp"));

        Run("set corridorEhTemp TemplateScript DontCancleAfterBought false", "key escape");
        Assert.False(Shown("corridorEhTemp") || Shown("grid"));
        Assert.False(Get<PauseMenu>("gui").GridOn);
    }

    [Fact]
    public void GateUnlocksTheEntranceShopAndItsRooms()
    {
        PlaceGate();

        Assert.Equal(new[] { new Vector2(0, 0) }, Placed("gate"));
        Assert.Equal(4900, Money);
        Assert.True(Locked("GateBtn"));
        Assert.All(new[] { "EZbtn1", "EZbtn6", "LCbtn", "HCbtn", "SCP173btn" }, b => Assert.False(Locked(b)));
        Assert.True(Locked("SCP049btn") && Locked("LCcorridorBtn"));
        Assert.False(Shown("gateTemp") || Shown("grid"));
    }

    [Fact]
    public void CheckpointsUnlockTheirZones()
    {
        PlaceGate();
        // The LC checkpoint on (0,1) unlocks only its own zone. The HC buttons wait for the HC
        // checkpoint on (0,2).
        Run("press LCbtn", "click " + At(0, 1));
        Assert.True(Locked("LCbtn"));
        Assert.False(Locked("LCcorridorBtn") || Locked("LCofficeBtn") || Locked("SCP049btn"));
        Assert.True(Locked("HCcorridorBtn") || Locked("SCP939btn"));

        Run("press HCbtn", "click " + At(0, 2));
        Assert.True(Locked("HCbtn"));
        Assert.False(Locked("HCcorridorBtn") || Locked("SCP939btn"));
    }

    [Fact]
    public void OfficeRaisesPayroll()
    {
        PlaceGate();
        // The office costs 500 and adds 50 to payroll, and it closes its template after one
        // placement.
        Run("press EZbtn5", "click " + At(1, 0));

        Assert.Equal(new[] { new Vector2(1, 0) }, Placed("Office1E"));
        Assert.Equal(50, Payroll);
        Assert.Equal(4400, Money);
        Assert.False(Shown("Office1ETemp") || Shown("grid"));
    }

    [Fact]
    public void RoomLocksItsButtonRaisesPayrollAndLowersDanger()
    {
        PlaceGate();
        // The SCP173 room costs 2000, adds 100 to payroll and leaves danger at 40.
        Run("press SCP173btn", "click " + At(1, 0));

        Assert.Equal(new[] { new Vector2(1, 0) }, Placed("SCP173roomUp"));
        Assert.True(Locked("SCP173btn"));
        Assert.Equal(100, Payroll);
        Assert.Equal(40, Danger);
        Assert.Equal(2900, Money);
    }

    [Fact]
    public void BlastDoorGoesOnlyOnACorridorOfItsOrientation()
    {
        PlaceGate();
        // Puts a horizontal corridor on (1,0) and, through the vertical template, a vertical one
        // on (2,0).
        Run("press EZbtn1", "click " + At(1, 0), "key escape", "set corridorEvTemp active true", "click " + At(2, 0), "key escape");
        // The horizontal blast door is refused on empty (3,0) and on the vertical corridor at
        // (2,0).
        Run("press BlastDoorBtn", "click " + At(3, 0), "click " + At(2, 0));
        Assert.Empty(Placed("blastDoorH"));

        Run("click " + At(1, 0));
        Assert.Equal(new[] { new Vector2(1, 0) }, Placed("blastDoorH"));
        Assert.Equal(20, Payroll);
        Assert.Equal(45, Danger);
        Assert.Equal(4900 - 100 - 300, Money);

        // The vertical blast door accepts the corridor that the horizontal one refused.
        Run("key escape", "set blastDoorVTemp active true", "click " + At(2, 0));
        Assert.Equal(new[] { new Vector2(2, 0) }, Placed("blastDoorV"));
    }

    [Fact]
    public void BlastDoorGridClosesAbove76Danger()
    {
        // Danger passing 76 while the grid is open closes it before that frame's click.
        PlaceGate();
        Run("press EZbtn1", "click " + At(1, 0), "key escape", "press BlastDoorBtn");
        Assert.True(Shown("blastDoorHTemp"));
        // Writes the stat directly; 77 is the first whole value past 76.
        Get<StatScript>("StatsScriptHolder").dangerLevel = 77;
        Run("click " + At(1, 0));
        Assert.Empty(Placed("blastDoorH"));
        Assert.False(Shown("blastDoorHTemp") || Shown("grid") || Get<PauseMenu>("gui").GridOn);
        Assert.False(Locked("ShopBTN"));
    }

    [Fact]
    public void RShowsTheNextOfFourTemplates()
    {
        PlaceGate();
        Run("press EZbtn2");
        string[] turns = { "TcorridorErightTemp", "TcorridorEdownTemp", "TcorridorEleftTemp", "TcorridorEupTemp" };
        foreach (string turn in turns)
        {
            // Each r moves through right, down, left, up, so four presses return to the template
            // the shop opened.
            Run("key r", "wait 1");
            Assert.All(turns, t => Assert.Equal(t == turn, Shown(t)));
        }
    }

    [Fact]
    public void CancelButtonHidesEveryTemplateAndUnlocksTheTopButtons()
    {
        // Cancel also leaves delete mode, hiding its template and info panel.
        Run("press DestroyButton", "press cancleGridButton");
        Assert.False(Shown("DestroyTemp") || Shown("DeleteInfoPanel"));

        PlaceGate();
        Run("press EZbtn2", "press cancleGridButton");
        Assert.False(Shown("TcorridorEupTemp") || Shown("TcorridorScriptHolder") || Shown("grid") || Shown("cancleGridButton"));
        Assert.All(topButtons, b => Assert.False(Locked(b)));
        Assert.False(Get<PauseMenu>("gui").GridOn);
    }
}
