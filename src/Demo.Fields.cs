using UnityEngine;

public partial class Demo
{
    // Filled from the scene.
    public Renderer ripple;
    public ParticleSystem rain;

    bool sprinkle, moderate, heavy;
    string label;
}
