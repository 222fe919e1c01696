/*
 * Presses camera keys and reads the position and orthographic size. Each pan press moves 0.4
 * units, zoom steps 4, 9, 14 and back to 4, and the disable button freezes both.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Camera pan and zoom, and freezing them.
/// </summary>
public class CameraTests : Play
{
    static Vector3 Position { get { return Program.Obj("CamObj").transform.position; } }
    static float Size { get { return Get<Camera>("CamObj").orthographicSize; } }

    [Fact]
    public void KeysPanAndZoom()
    {
        Run("key w", "key d", "key d", "key c");

        Assert.Equal("(0.80, 0.40, -10.00)", Position.ToString());
        Assert.Equal(9, Size);
    }

    [Fact]
    public void PanStopsAtTheLimitAndZoomWrapsFrom19To4()
    {
        // At a pan speed of 5000, one press of each key reaches the clamped corner (-20, -10).
        Run("set CamObj CameraController panSpeed 5000", "key a", "key s");
        Assert.Equal("(-20.00, -10.00, -10.00)", Position.ToString());

        // Two presses take the size from 4 to 14.
        Run("key c", "key c");
        Assert.Equal(14, Size);
        Run("key c");
        Assert.Equal(4, Size);
    }

    [Fact]
    public void DisabledCameraIgnoresKeys()
    {
        Run("press DisableCamBtn", "key w", "key c");
        Assert.Equal("(0.00, 0.00, -10.00)", Position.ToString());
        Assert.Equal(4, Size);

        Run("press EnableCamBtn", "key w");
        Assert.Equal("(0.00, 0.40, -10.00)", Position.ToString());
    }
}
