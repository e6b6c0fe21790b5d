using UnityEngine;

public partial class Demo : MonoBehaviour
{
    /// <summary>
    /// Starting with moderate set makes its toggle appear checked, matching the preset that Start
    /// applies.
    /// </summary>
    public Demo ()
    {
        moderate = true;
    }

    void Start()
    {
        // Applies the moderate preset at startup so the material and rain emission match the
        // initially checked toggle.
        RainRippleModerate();
    }

    void OnGUI()
    {
        // GUI color and matrix are shared GUI state, so the old color is saved here and restored,
        // along with the identity matrix, at the end.
        Color colorOld = GUI.color;
        GUI.color = Color.red;
        GUI.matrix = Matrix4x4.Scale(new Vector3(2.5f, 2.5f, 2.5f));

        // Each call passes its own flag first and the other two flags to clear, so the three
        // toggles act like radio buttons and a preset is applied only when a toggle turns on.
        if (OnGUI_RainLevel("sprinkle", ref sprinkle, ref moderate, ref heavy)) RainRippleSprinkle();
        if (OnGUI_RainLevel("moderate", ref moderate, ref sprinkle, ref heavy)) RainRippleModerate();
        if (OnGUI_RainLevel("heavy", ref heavy, ref sprinkle, ref moderate)) RainRippleHeavy();

        GUI.color = Color.green;
        GUI.matrix = Matrix4x4.Scale(new Vector3(3, 3, 3));
        GUILayout.Label(label);

        GUI.matrix = Matrix4x4.identity;
        GUI.color = colorOld;
    }

    void RainRippleHeavy()
    {
        label = "Heavy Rain";
        ripple.material.SetFloat("_RainRipple_BumpIntensity", 1.44f);
        ripple.material.SetFloat("_RainRipple_SpecularIntensity", 1.24f);
        ripple.material.SetFloat("_RainRipple_WaveSpeed", 0.915f);
        ripple.material.SetFloat("_RainRipple_WaveSize", 0.64f);
        ripple.material.SetFloat("_RainRipple_WaveIntensity", 35.4f);
        ripple.material.SetFloat("_RainRipple_Scale", 2.240f);

        // The emission module is a struct, but setting its rate still changes the rain particle
        // system.
        ParticleSystem.EmissionModule emission = rain.emission;
        emission.rateOverTime = 1500f;
    }

    void RainRippleModerate()
    {
        label = "Moderate Rain";
        ripple.material.SetFloat("_RainRipple_BumpIntensity", 1.0f);
        ripple.material.SetFloat("_RainRipple_SpecularIntensity", 1.0f);
        ripple.material.SetFloat("_RainRipple_WaveSpeed", 0.6f);
        ripple.material.SetFloat("_RainRipple_WaveSize", 1.0f);
        ripple.material.SetFloat("_RainRipple_WaveIntensity", 31.0f);
        ripple.material.SetFloat("_RainRipple_Scale", 1.000f);

        ParticleSystem.EmissionModule emission = rain.emission;
        emission.rateOverTime = 400f;
    }

    void RainRippleSprinkle()
    {
        label = "Sprinkle Rain";
        ripple.material.SetFloat("_RainRipple_BumpIntensity", 3.0f);
        ripple.material.SetFloat("_RainRipple_SpecularIntensity", 1.000f);
        ripple.material.SetFloat("_RainRipple_WaveSpeed", 1.0f);
        ripple.material.SetFloat("_RainRipple_WaveSize", 3.660f);
        ripple.material.SetFloat("_RainRipple_WaveIntensity", 32.9f);
        ripple.material.SetFloat("_RainRipple_Scale", 0.48f);

        ParticleSystem.EmissionModule emission = rain.emission;
        emission.rateOverTime = 50f;
    }

    /// <summary>
    /// Returns true only on the frame a toggle is switched on; it then sets that flag and clears
    /// both others.
    /// </summary>
    bool OnGUI_RainLevel(string label, ref bool value, ref bool other1, ref bool other2)
    {
        bool valueNew = GUILayout.Toggle(value, label);
        if (valueNew != value)
        {
            // Unchecking the active toggle leaves value unchanged, so that toggle shows as checked
            // again on the next frame.
            if (valueNew)
            {
                value = valueNew;
                other1 = !value;
                other2 = !value;
                return true;
            }
        }
        return false;
    }
}
