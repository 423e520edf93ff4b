using UnityEngine;

namespace evsanor_namespace
{
    /// <summary>
    /// Sounds and particle effects of the scene, looked up by object name; state 1 plays, 0 stops.
    /// </summary>
    public static class Config
    {
        public static void play_sound(string name, int state)
        {
            var sound = GameObject.Find(name).GetComponent<AudioSource>();
            if (state == 1) sound.Play(); else sound.Stop();
        }

        public static void action_particle(string name, int state)
        {
            var particle = GameObject.Find(name).GetComponent<ParticleSystem>();
            if (state == 1) particle.Play(); else particle.Stop();
        }
    }
}
