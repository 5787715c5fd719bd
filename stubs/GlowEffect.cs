// Stand-in for the Glow image effect of Unity's standard assets, a part of the renderer:
// HomeSwitch only switches it on and off, so it holds nothing but what Behaviour gives.
using UnityEngine;

/// <summary>
/// Renders nothing, unlike the standard Glow effect, which adds a blurred glow to the camera image.
/// </summary>
public class GlowEffect : MonoBehaviour { }
