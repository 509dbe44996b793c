// Stand-in for the Unity engine (not Unity's code): the built-in components the scripts use. Nothing
// moves or plays on its own: bodies keep the velocity the host or scripts give them, and animation
// and audio only record what was played so the host can read it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }
    public enum PlayMode { StopSameLayer, StopAll }
    public enum QueueMode { CompleteOthers, PlayNow }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity = true;

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            // Only Impulse changes velocity in this stub, and ForceMode.Force does nothing; Unity
            // would apply that force over the physics step.
            if (mode == ForceMode.Impulse) velocity = velocity + force / mass;
        }
    }

    public class ConstantForce : Behaviour
    {
        public Vector3 force;
        public Vector3 torque;
    }

    public class Collider : Behaviour
    {
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float height;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>Every clip played, in order; "" stands for the default clip.</summary>
        public readonly List<string> played = new List<string>();
        public string playing;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name)) states[name] = new AnimationState();
                return states[name];
            }
        }

        /// <summary>
        /// Once any clip has played this stays true, unlike Unity, where it turns false when the
        /// clip ends.
        /// </summary>
        public bool isPlaying { get { return playing != null; } }

        public bool Play() { return Play(""); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        public bool Play(string animation, PlayMode mode)
        {
            played.Add(animation);
            playing = animation;
            return true;
        }

        /// <summary>
        /// Starts the clip at once with no fade, unlike Unity, which blends over fadeLength.
        /// </summary>
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }

        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            Play(animation);
            return this[animation];
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>Every clip played, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { played.Add(clip); }

        /// <summary>Nothing plays on beyond its record here, so there is nothing to stop.</summary>
        public void Stop() { }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float farClipPlane = 1000;

        /// <summary>The first enabled camera on an active object.</summary>
        public static Camera main
        {
            // Takes the first enabled camera whatever its tag, unlike Unity, which returns the
            // enabled camera tagged MainCamera.
            get
            {
                foreach (GameObject o in Host.objects)
                    if (o.activeInHierarchy && o.camera != null && o.camera.enabled) return o.camera;
                return null;
            }
        }

        /// <summary>Orthographic: the screen's height spans twice orthographicSize, looking along +z.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 offset = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
            return new Ray(transform.position + offset, new Vector3(0, 0, 1));
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled box collider on an active object that the ray crosses.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (GameObject o in Host.objects)
            {
                if (!o.activeInHierarchy) continue;
                foreach (Component c in o.components)
                {
                    // Only box colliders are hit, and without rotation or scale; Unity's Raycast
                    // also hits capsules and other colliders.
                    BoxCollider box = c as BoxCollider;
                    if (box == null || box.destroyed || !box.enabled) continue;
                    float distance;
                    if (Enters(ray, o.transform.position + box.center, box.size / 2, out distance) && distance < best)
                    {
                        best = distance;
                        hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, distance = distance, collider = box };
                    }
                }
            }
            return hitInfo.collider != null;
        }

        static bool Enters(Ray ray, Vector3 center, Vector3 half, out float distance)
        {
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { center.x - half.x, center.y - half.y, center.z - half.z };
            float[] hi = { center.x + half.x, center.y + half.y, center.z + half.z };
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0; return false; }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }
}
