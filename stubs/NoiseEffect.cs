// Stand-in for NoiseEffect, the image-effect script of the Unity engine's standard assets, which
// Slender holds in its field Effect. It draws nothing.
public class NoiseEffect : UnityEngine.MonoBehaviour
{
}
