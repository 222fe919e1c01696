using UnityEngine;
using Xunit;

public class RotateTest
{
    [Fact]
    public void RKeyShowsTheNextTemplate()
    {
        FourRotateScript rotate = new GameObject("holder").AddComponent<FourRotateScript>();
        rotate.UpTemp = new GameObject("up");
        rotate.RightTemp = new GameObject("right");
        rotate.DownTemp = new GameObject("down");
        rotate.LeftTemp = new GameObject("left");
        Engine.Frame();
        Assert.True(rotate.UpTemp.activeSelf && !rotate.RightTemp.activeSelf);

        Input.PressKey("r");
        Engine.Frame();
        Assert.True(rotate.RightTemp.activeSelf && !rotate.UpTemp.activeSelf);
    }
}
