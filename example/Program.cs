// Does the Unity engine's part for Demo: fills its ripple and rain, calls Start, draws a pass,
// then for each toggle named on the command line, a pass that clicks it and one that draws.
using System;
using UnityEngine;

var demo = new Demo { ripple = new Renderer(), rain = new ParticleSystem() };
demo.SendMessage("Start");
Draw();
foreach (string toggle in args)
{
    GUILayout.click = toggle;
    demo.SendMessage("OnGUI");
    GUILayout.click = null;
    Draw();
}

void Draw()
{
    demo.SendMessage("OnGUI");
    foreach (string name in new[] { "BumpIntensity", "SpecularIntensity", "WaveSpeed", "WaveSize", "WaveIntensity", "Scale" })
        Console.Write($"{name} {demo.ripple.material.GetFloat("_RainRipple_" + name)}, ");
    Console.WriteLine($"rateOverTime {demo.rain.emission.rateOverTime}\n");
}
