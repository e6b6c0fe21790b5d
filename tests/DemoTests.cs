/*
 * Tests build a Demo with a bare renderer and particle system and call Start once per test. They
 * then drive it through Pass, which copies the host: an optional click pass, then a draw pass
 * whose console output is captured. The tests check the drawn toggle texts, the ripple material
 * floats, the emission rate, and the GUI colour and scale.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DemoTests
{
    static readonly string[] ModerateOn = { "[ ] sprinkle", "[x] moderate", "[ ] heavy", "Moderate Rain" };

    readonly Demo demo = new Demo { ripple = new Renderer(), rain = new ParticleSystem() };

    public DemoTests() => demo.SendMessage("Start");

    // As the host does: a pass that clicks the toggle named, if any, then one that draws.
    string[] Pass(string click = null)
    {
        // During the click pass, Toggle returns the flipped value only for the matching text and
        // draws nothing.
        GUILayout.click = click;
        if (click != null) demo.SendMessage("OnGUI");
        // Reset before the draw pass, or Toggle and Label would write no lines.
        GUILayout.click = null;
        var drawn = new StringWriter();
        // Output is redirected only after the click pass, so just the draw pass's lines are
        // captured.
        Console.SetOut(drawn);
        demo.SendMessage("OnGUI");
        // Trim drops the final newline, so Split leaves no empty last entry.
        return drawn.ToString().Trim().Split(Environment.NewLine);
    }

    /// <summary>
    /// A drawn line looks like "{colour} x2.5: [ ] heavy", and the part after ": " is the control's
    /// text.
    /// </summary>
    static string[] Texts(string[] drawn) => drawn.Select(line => line.Split(": ")[1]).ToArray();

    float[] Ripple() => new[] { "BumpIntensity", "SpecularIntensity", "WaveSpeed", "WaveSize", "WaveIntensity", "Scale" }
        .Select(name => demo.ripple.material.GetFloat("_RainRipple_" + name)).ToArray();

    [Fact]
    public void StartsInModerateRain()
    {
        Assert.Equal(ModerateOn, Texts(Pass()));
        Assert.Equal(31f, demo.ripple.material.GetFloat("_RainRipple_WaveIntensity"));
        Assert.Equal(400f, demo.rain.emission.rateOverTime);
    }

    [Fact]
    public void ClickingALevelAppliesItAndTurnsTheOthersOff()
    {
        Assert.Equal(new[] { "[ ] sprinkle", "[ ] moderate", "[x] heavy", "Heavy Rain" }, Texts(Pass("heavy")));
        Assert.Equal(new[] { 1.44f, 1.24f, 0.915f, 0.64f, 35.4f, 2.24f }, Ripple());
        Assert.Equal(1500f, demo.rain.emission.rateOverTime);

        Assert.Equal(new[] { "[x] sprinkle", "[ ] moderate", "[ ] heavy", "Sprinkle Rain" }, Texts(Pass("sprinkle")));
        Assert.Equal(new[] { 3f, 1f, 1f, 3.66f, 32.9f, 0.48f }, Ripple());
        Assert.Equal(50f, demo.rain.emission.rateOverTime);
        Assert.Equal(ModerateOn, Texts(Pass("moderate")));
    }

    [Fact]
    public void ClickingTheToggleThatIsOnChangesNothing()
    {
        // Setting Scale to 0 shows whether clicking moderate again rewrites the material; it stays
        // 0.
        demo.ripple.material.SetFloat("_RainRipple_Scale", 0f);
        Assert.Equal(ModerateOn, Texts(Pass("moderate")));
        Assert.Equal(0f, demo.ripple.material.GetFloat("_RainRipple_Scale"));
    }

    [Fact]
    public void DrawsTogglesRedAndCaptionGreenThenRestores()
    {
        GUI.color = new Color(0, 0, 1, 1);
        string[] drawn = Pass();
        // The three toggles are drawn at scale 2.5 and the caption at 3.
        Assert.All(drawn[..3], line => Assert.StartsWith($"{Color.red} x2.5:", line));
        Assert.StartsWith($"{Color.green} x3:", drawn[3]);
        Assert.Equal(new Color(0, 0, 1, 1), GUI.color);
        Assert.Equal(Matrix4x4.identity, GUI.matrix);
    }
}
