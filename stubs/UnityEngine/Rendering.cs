// Stand-in for the engine's renderers, particles and sound: they keep what the game sets on them
// (colours, sprites, material values, particles, mute) and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A blank image: the repository holds no art.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class Shader : Object
    {
        /// <summary>
        /// The stand-in holds no shaders, so none is found, as Unity answers for an unknown name.
        /// </summary>
        public static Shader Find(string name)
        {
            return null;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Shader shader;

        public void SetColor(string propertyName, Color value)
        {
            colors[propertyName] = value;
        }

        public Color GetColor(string propertyName)
        {
            return colors.TryGetValue(propertyName, out Color value) ? value : Color.clear;
        }

        public void SetFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }
    }

    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }

    public class SpriteRenderer : Component
    {
        private Material ownMaterial;

        public Color color = Color.white;
        public Sprite sprite;
        public SpriteMaskInteraction maskInteraction;

        /// <summary>
        /// The renderer's own material, made at first use.
        /// </summary>
        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material()); }
        }
    }

    public class ParticleSystem : Component
    {
        private readonly List<float> deaths = new List<float>();
        private Color startColor = Color.white;

        private const float startLifetime = 1f;

        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public Color startColor
            {
                get { return system.startColor; }
                set { system.startColor = value; }
            }
        }

        public struct Particle
        {
            public float remainingLifetime;
        }

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public bool isPlaying { get; private set; }

        /// <summary>
        /// Particles still alive in game time.
        /// </summary>
        public int particleCount
        {
            get
            {
                deaths.RemoveAll(t => t <= Time.time);
                return deaths.Count;
            }
        }

        /// <summary>
        /// Plays and emits a burst of one particle.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            deaths.Add(Time.time + startLifetime);
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public int GetParticles(Particle[] particles)
        {
            int count = System.Math.Min(particles.Length, particleCount);
            for (int i = 0; i < count; i++)
                particles[i] = new Particle { remainingLifetime = deaths[i] - Time.time };
            return count;
        }

        /// <summary>
        /// Replaces the live particles; one whose lifetime is zero dies.
        /// </summary>
        public void SetParticles(Particle[] particles)
        {
            deaths.Clear();
            foreach (Particle p in particles)
            {
                if (p.remainingLifetime > 0f) deaths.Add(Time.time + p.remainingLifetime);
            }
        }
    }

    public class AudioSource : Component
    {
        public bool mute;

        /// <summary>
        /// How often Play was called; nothing is heard.
        /// </summary>
        public int playCount { get; private set; }

        public void Play()
        {
            playCount++;
        }
    }
}
