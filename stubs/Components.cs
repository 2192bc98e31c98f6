// Stand-in for the Unity engine's built-in components and assets (UnityEngine): they keep the state
// the scripts set, so the host can read what would be heard and seen. Nothing is rendered or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture { }
    public class GUIStyle { }
    public class GUISkin { }
    public class AudioClip { }

    public class Material
    {
        public Texture mainTexture;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;
        /// <summary>The clip last given to PlayOneShot.</summary>
        public AudioClip oneShot;

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) => oneShot = c;
    }

    public class Animation : Component
    {
        /// <summary>The clip last played; Play() with no name plays the object's own clip.</summary>
        public string clip;
        public bool isPlaying;

        public void Play() => isPlaying = true;
        public void Play(string name) { clip = name; isPlaying = true; }
        public void Stop() => isPlaying = false;
    }

    public class Rigidbody : Component
    {
        /// <summary>Set by the host.</summary>
        public Vector3 velocity;
        /// <summary>Forces added, each with the point it pushed at.</summary>
        public List<(Vector3 force, Vector3 position)> forces;

        public void AddForceAtPosition(Vector3 force, Vector3 position) => (forces ??= new List<(Vector3, Vector3)>()).Add((force, position));
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public struct WheelHit
    {
        public Vector3 point;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f, suspensionDistance = 0.1f, motorTorque, brakeTorque;
        /// <summary>Set by the host: whether the wheel touches ground, and where.</summary>
        public bool grounded;
        public Vector3 groundPoint;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { point = groundPoint };
            return grounded;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = new Material[0];
    }

    public class GUITexture : Component
    {
        /// <summary>The texture's rect in screen pixels, y counting up from the bottom like the mouse.</summary>
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains((Vector2)screenPosition);
    }

    public class GUIText : Component
    {
        public string text;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;
    }

    public class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { A = 97, S = 115, Escape = 27 }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }
}
