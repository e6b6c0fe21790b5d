// A plain stand-in for the few UnityEngine members that Demo calls: the Unity engine can't run
// here. It renders nothing; GUILayout writes each control that it draws to the console.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Calls this behaviour's method of that name, private or not, as the engine does.
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Matrix4x4(Vector3 scale)
    {
        public static Matrix4x4 identity => Scale(new Vector3(1, 1, 1));
        public static Matrix4x4 Scale(Vector3 scale) => new Matrix4x4(scale);
    }

    public static class GUI
    {
        public static Color color;
        public static Matrix4x4 matrix = Matrix4x4.identity;
    }

    public static class GUILayout
    {
        // The text of the toggle clicked in this pass; null in a pass that draws.
        public static string click;

        public static bool Toggle(bool value, string text)
        {
            if (click != null) return click == text ? !value : value;
            Draw((value ? "[x] " : "[ ] ") + text);
            return value;
        }

        public static void Label(string text)
        {
            if (click == null) Draw(text);
        }

        static void Draw(string text) => Console.WriteLine($"{GUI.color} x{GUI.matrix.scale.x}: {text}");
    }

    public class Material
    {
        readonly Dictionary<string, float> floats = new();

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats[name];
    }

    public class Renderer
    {
        public Material material { get; } = new();
    }

    public class ParticleSystem
    {
        float rateOverTime;

        public EmissionModule emission => new EmissionModule(this);

        // Writes through to its particle system.
        public struct EmissionModule(ParticleSystem system)
        {
            public float rateOverTime { get => system.rateOverTime; set => system.rateOverTime = value; }
        }
    }
}
