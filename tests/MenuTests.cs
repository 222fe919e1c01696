/*
 * Presses menu buttons and sets widget values through commands. It then checks the panels, texts,
 * audio volume, loading image and spawned labels that respond.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Menus and feedback.
/// </summary>
public class MenuTests : Play
{
    [Fact]
    public void PasswordOpensTheDeveloperPanel()
    {
        // A wrong password replaces the field's text with Declined and keeps the developer panel
        // hidden.
        Run("set passwordSpace InputField text guess", "press SubmitPasswordBtn");
        Assert.Equal("Declined", Get<InputField>("passwordSpace").text);
        Assert.False(Shown("devPanel"));

        Run("set passwordSpace InputField text dev123", "press SubmitPasswordBtn");
        Assert.True(Shown("devPanel"));
        Assert.False(Shown("loginPanel"));

        // DevMoneyBtn toggles its panel: the first press opens it and the second closes it.
        Run("press DevMoneyBtn");
        Assert.True(Shown("devMoneyPanel"));
        Run("press DevMoneyBtn");
        Assert.False(Shown("devMoneyPanel"));
    }

    [Fact]
    public void SliderSetsThePercentAndTheEffectsVolume()
    {
        // 0.456 shows as 46%, while the audio volume takes the unrounded slider value.
        Run("set volumeSlider Slider value 0.456");
        Assert.Equal("46%", Get<Text>("percentageText").text);
        Assert.Equal(0.456f, Get<AudioSource>("SoundFXholder").volume);

        Run("set volumeSlider Slider value 0.009");
        Assert.Equal("0%", Get<Text>("percentageText").text);
    }

    [Fact]
    public void ButtonsPlayTheirClipAndLog()
    {
        // The sound button prints exactly one line, naming the clip and the button.
        Assert.Equal("audio plays click on SoundBtn\n", Run("press SoundBtn").Replace("\r", ""));
        Assert.Contains("ButtonPressed", Run("press ButtonScriptBtn"));
    }

    [Fact]
    public void LoadingCircleDrainsHidesAndResets()
    {
        // After 9 waits the fill is 0.98 to three decimal places. 500 waits hide the circle, and
        // the reset shows it again at 0.998.
        Run("wait 9");
        Assert.Equal(0.98f, Get<Image>("LoadingBar").fillAmount, 3);

        Run("wait 500");
        Assert.False(Shown("radialLoadingBar"));

        Run("press ResetLoadingBtn");
        Assert.True(Shown("radialLoadingBar"));
        Assert.Equal(0.998f, Get<Image>("LoadingBar").fillAmount, 3);
    }

    [Fact]
    public void FollowPanelClosesAndHandsOnLinks()
    {
        string links = Run("press YoutubeBtn", "press PatreonBtn", "press DiscordBtn");
        // Splitting yields one more piece than there are matches, so this counts three opened
        // links.
        Assert.Equal(3, links.Split("browser opens https://").Length - 1);

        Run("press CloseFollowBtn");
        Assert.False(Shown("FollowPanel"));
    }

    [Fact]
    public void Benchmark03SpawnsLabelsOfEitherKind()
    {
        Run("set Benchmark03 active true");
        GameObject[] labels = Engine.scene.FindAll(go => go.name == "New Game Object").ToArray();
        Assert.Equal(3, labels.Length);
        TMPro.TextMeshPro label = labels[0].GetComponent<TMPro.TextMeshPro>();
        Assert.Equal("@ 96 Center RGBA(255, 255, 0, 255)", label.text + " " + label.fontSize + " " + label.alignment + " " + label.color);

        // Rebuilds the scene; spawn type 1 then makes TextMesh labels carrying a font and
        // material.
        Program.Build();
        Run("set Benchmark03 Benchmark03 SpawnType 1", "set Benchmark03 active true");
        TextMesh mesh = Engine.scene.Find(go => go.name == "New Game Object").GetComponent<TextMesh>();
        Assert.Equal("TheFont", mesh.font.name);
        Assert.Equal("TheFontMaterial", mesh.GetComponent<Renderer>().sharedMaterial.name);
    }
}
