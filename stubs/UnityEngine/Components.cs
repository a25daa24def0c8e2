// Plain stand-ins of the Unity 4 engine's components and assets that src/ uses, written for this
// project. They keep what is set on them so that a test can read what a script did; nothing is drawn
// or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(string name) : base(name) { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        internal Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        internal Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material(string name) { this.name = name; }

        public Vector2 mainTextureOffset
        {
            get { return offsets.TryGetValue("_MainTex", out Vector2 v) ? v : new Vector2(0, 0); }
            set { offsets["_MainTex"] = value; }
        }

        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

        public void SetColor(string propertyName, Color c)
        {
            if (propertyName == "_Color") color = c;
        }

        internal Material Copy()
        {
            Material m = (Material)MemberwiseClone();
            m.textures = new Dictionary<string, Texture>(textures);
            m.offsets = new Dictionary<string, Vector2>(offsets);
            return m;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material _material;

        public Material material
        {
            get { return _material ?? (_material = new Material(name + " material")); }
            set { _material = value; }
        }

        public bool isVisible { get { return enabled; } }

        internal override void OnCloned() { if (_material != null) _material = _material.Copy(); }
    }

    public class AnimationState
    {
        public float speed = 1;
        internal float length, time;
    }

    public class Animation : Behaviour
    {
        internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        internal string clip = "";
        internal bool playing;
        internal List<string> played = new List<string>();

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
                return s;
            }
        }

        public bool Play() { return Play(clip); }

        public bool Play(string animation)
        {
            clip = animation;
            playing = true;
            this[animation].time = 0;
            played.Add(animation);
            return true;
        }

        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public bool IsPlaying(string name) { return playing && clip == name; }
        public void Rewind() { this[clip].time = 0; }
        public void Stop() { playing = false; }

        // A clip with a length stops when it has played through; one without plays on.
        internal void Step(float dt)
        {
            if (!playing) return;
            AnimationState s = this[clip];
            s.time += dt * s.speed;
            if (s.length > 0 && s.time >= s.length) playing = false;
        }

        internal override void OnCloned()
        {
            states = new Dictionary<string, AnimationState>();
            played = new List<string>();
        }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1, volume = 1;
        internal bool playing;
        internal int plays;

        public bool isPlaying { get { return playing; } }
        public void Play() { playing = true; plays++; }
        public void Stop() { playing = false; }
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
        internal bool playing;

        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public class Light : Behaviour
    {
        public float range = 10;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class Skybox : Behaviour
    {
        public Material material;
    }

    public class Halo : Behaviour
    {
        public Halo() { enabled = false; }
    }

    public class GUIStyle
    {
    }

    public struct LayerMask
    {
    }

    public class Camera : Behaviour
    {
        internal float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (GameObject g in Host.objects)
                    if (!g.destroyed && g.tag == "MainCamera" && g.GetComponent<Camera>() != null)
                        return g.GetComponent<Camera>();
                return null;
            }
        }

        // Perspective projection: z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * position.z;
            float halfWidth = halfHeight * Screen.width / Screen.height;
            Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * halfWidth,
                (position.y / Screen.height * 2 - 1) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public struct ContactPoint
    {
        internal Vector3 _point, _normal;
        public Vector3 point { get { return _point; } }
        public Vector3 normal { get { return _normal; } }
    }

    public class Collision
    {
        internal GameObject _gameObject;
        internal ContactPoint[] _contacts;
        public GameObject gameObject { get { return _gameObject; } }
        public ContactPoint[] contacts { get { return _contacts; } }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public float mass = 1;
        public bool isKinematic;
        public bool useGravity = true;
        internal Vector3 angularVelocity;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
        public void AddRelativeForce(float x, float y, float z) { AddRelativeForce(new Vector3(x, y, z), ForceMode.Force); }
        public void AddTorque(float x, float y, float z) { angularVelocity = angularVelocity + new Vector3(x, y, z) * (Time.deltaTime / mass); }

        void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            switch (mode)
            {
                case ForceMode.Force: velocity = velocity + force * (Time.deltaTime / mass); break;
                case ForceMode.Acceleration: velocity = velocity + force * Time.deltaTime; break;
                case ForceMode.Impulse: velocity = velocity + force * (1 / mass); break;
                default: velocity = velocity + force; break;
            }
        }

        // One fixed step: gravity, drag, then the body moves by its velocity.
        internal void Step(float dt)
        {
            if (isKinematic) return;
            if (useGravity) velocity = velocity + new Vector3(0, -9.81f, 0) * dt;
            velocity = velocity * Mathf.Clamp01(1 - drag * dt);
            transform.position = transform.position + velocity * dt;
            if (angularVelocity.sqrMagnitude > 0)
                transform.rotation = Quaternion.Euler(angularVelocity * (Mathf.Rad2Deg * dt)) * transform.rotation;
        }
    }
}
