using System.Collections.Generic;
using MParticles.MGObjects;

namespace MParticles
{
    /**
     * An emitter emits, ages, updates and kills its particles, and recycles the dead ones.
     * This class should be extended to set up each new particle in InitializeParticle.
     */
    public abstract class AbstractEmitter
    {
        /**
         * Delegate callback for the per-particle operations, called for every live particle on each update
         * @see PresetOperations
         */
        public VoidParticleUpdateCallback OnEveryUpdate = null;

        /**
         * Delegate callback for refreshing a particle's user object before it is drawn
         */
        public VoidParticleCallback OnRefreshUserObject = null;

        #region PROPERTIES

        /**
         * The settings of the emitter
         * @see EmitterProperties
         */
        public EmitterProperties EmitterProperties { get; protected set; }

        /**
         * The live particles of the emitter
         */
        public List<Particle> Particles { get; protected set; }

        private ObjectRecycler<Particle> _recycler;

        /// <summary>
        /// Set on the first emission and never cleared, so a BURST emitter emits only once in its
        /// life.
        /// </summary>
        private bool _hasBurst;

        #endregion

        /**
         * The constructor initializes the settings, the particles and the recycler
         */
        protected AbstractEmitter()
        {
            EmitterProperties = new EmitterProperties();
            Particles = new List<Particle>();
            _recycler = new ObjectRecycler<Particle>();
        }

        #region METHODS

        /**
         * Emits by the emission style, ages the live particles, kills those whose lifetime is over
         * and runs OnEveryUpdate on the rest.
         * @param gameTime			The time elapsed since the previous call to Update
         */
        public void Update(GameTime gameTime)
        {
            // Emission comes before aging, so a new particle ages on the update that made it. With
            // 50 ms frames it starts at ElapsedTime 50. Any other style emits nothing.
            switch (EmitterProperties.EmissionStyle)
            {
                case EmissionStyle.CONSTANT_FLOW:
                    Emit();
                    break;
                case EmissionStyle.BURST:
                    if (!_hasBurst)
                    {
                        Emit();
                        _hasBurst = true;
                    }
                    break;
            }
            // Kill takes the particle out of Particles, as the tests show. Walking backwards keeps
            // the indices still to visit valid.
            for (int i = Particles.Count - 1; i >= 0; i--)
            {
                Particle particle = Particles[i];
                particle.ElapsedTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                // ElapsedTime is in milliseconds and Lifetime in seconds. Lifetime 0.1 dies once
                // 100 ms have passed. A particle killed here gets no OnEveryUpdate on this update.
                if (particle.ElapsedTime >= particle.Lifetime * 1000)
                {
                    particle.Kill();
                }
                else if (OnEveryUpdate != null)
                {
                    OnEveryUpdate(particle, gameTime);
                }
            }
        }

        /**
         * Sets up a new particle: its lifetime, position, velocity, colors, alphas, scales and user object
         */
        protected abstract void InitializeParticle(Particle particle);

        /**
         * Emits one emission of particles, recycled ones first
         */
        private void Emit()
        {
            for (int i = 0; i < EmitterProperties.ParticlesPerEmission; i++)
            {
                // Dead particles are reused first-in first-out. Reset clears the previous life, as
                // the tests show with a Rotation of 45 coming back as 0.
                Particle particle = _recycler.GetNextObject() ?? new Particle();
                particle.Reset();
                // Set on every emission, so each particle, new or reused, sends its death back to
                // this emitter.
                particle.OnDeath = RecycleParticle;
                InitializeParticle(particle);
                Particles.Add(particle);
            }
        }

        /**
         * Takes a dead particle out of the live particles and into the recycler
         */
        private void RecycleParticle(Particle particle)
        {
            // Remove searches the list, so each death costs time in proportion to the live count.
            Particles.Remove(particle);
            _recycler.RecycleObject(particle);
        }

        #endregion
    }
}
