// Stand-in for the Unity engine (UnityEngine): particle systems and audio. They keep their settings and play state; they show and sound nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constant;

            public MinMaxCurve(float constant) { this.constant = constant; }

            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        // As in Unity, a view of its system: setting a module's value sets the system's.
        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) { this.system = system; }

            public bool loop { get => system.loop; set => system.loop = value; }
            public bool playOnAwake { get => system.playOnAwake; set => system.playOnAwake = value; }
            public bool startRotation3D { get => system.startRotation3D; set => system.startRotation3D = value; }
            public MinMaxCurve startRotationX { get => system.startRotationXYZ[0]; set => system.startRotationXYZ[0] = value; }
            public MinMaxCurve startRotationY { get => system.startRotationXYZ[1]; set => system.startRotationXYZ[1] = value; }
            public MinMaxCurve startRotationZ { get => system.startRotationXYZ[2]; set => system.startRotationXYZ[2] = value; }
        }

        bool loop = true;
        bool playOnAwake = true;
        bool startRotation3D;
        readonly MinMaxCurve[] startRotationXYZ = new MinMaxCurve[3];
        bool playing;

        public MainModule main => new MainModule(this);
        public float time { get; set; }
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startRotation { get; set; }

        public void Play() => Play(true);
        public void Stop() => Stop(true);

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) ps.playing = true;
        }

        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) ps.playing = false;
        }

        // Restarts, fast-forwards by t seconds and pauses, with the children.
        public void Simulate(float t)
        {
            foreach (ParticleSystem ps in Systems(true))
            {
                ps.time = t;
                ps.playing = false;
            }
        }

        ParticleSystem[] Systems(bool withChildren) =>
            withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
    }

    public class AudioClip : Object
    {
        // A clip of an asset with no file lasts one second.
        internal float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        float endTime;
        bool playing;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }

        // Playing until Stop, or until a clip that does not loop has run its length.
        public bool isPlaying => playing && (loop || clip == null || Time.time < endTime);

        public void Play()
        {
            playing = true;
            endTime = Time.time + (clip != null ? clip.length : 0f);
        }

        public void Stop() => playing = false;
    }
}
