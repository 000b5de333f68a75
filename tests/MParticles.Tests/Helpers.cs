/*
 * Test doubles shared by the suites: an emitter that only sets a lifetime, a frame maker, a
 * particle system that accepts emitters by name, and a render target and drawable that write each
 * draw into a string log.
 */
using System;
using System.Collections.Generic;
using MParticles.MGObjects;
using MParticles.Renderers.SFML;
using SFML.Graphics;

namespace MParticles.Tests
{
    /**
     * A small emitter, as the library's users write one: its particles live for the given seconds
     */
    public class TestEmitter : AbstractEmitter
    {
        private readonly float _lifetime;

        public TestEmitter(EmissionStyle emissionStyle, int particlesPerEmission, float lifetime, MBlendMode blendMode = MBlendMode.ALPHA)
        {
            EmitterProperties.EmissionStyle = emissionStyle;
            EmitterProperties.ParticlesPerEmission = particlesPerEmission;
            EmitterProperties.BlendMode = blendMode;
            _lifetime = lifetime;
        }

        protected override void InitializeParticle(Particle particle)
        {
            // Only the lifetime is set; every other particle field keeps what Reset leaves.
            particle.Lifetime = _lifetime;
        }

        public static GameTime Frame(int milliseconds)
        {
            // Takes milliseconds, the unit the emitter adds to ElapsedTime.
            return new GameTime(TimeSpan.FromMilliseconds(milliseconds));
        }
    }

    public class TestParticleSystem : SFMLParticleSystem
    {
        public void Register(string name, AbstractEmitter emitter)
        {
            Emitters.Add(name, emitter);
        }
    }

    /**
     * Stands where SFML's window would, and logs what it is given
     */
    public class LoggingTarget : RenderTarget
    {
        private readonly List<string> _log;

        public LoggingTarget(List<string> log)
        {
            _log = log;
        }

        public void Draw(Drawable drawable, RenderStates states)
        {
            // Writes the drawable's and the blend mode's names, such as "draw ADD Add".
            _log.Add("draw " + drawable + " " + states.BlendMode);
        }
    }

    public class NamedDrawable : Drawable
    {
        private readonly string _name;

        public NamedDrawable(string name)
        {
            _name = name;
        }

        public void Draw(RenderTarget target, RenderStates states)
        {
        }

        public override string ToString()
        {
            // The log shows this name, which the tests compare with blend mode names.
            return _name;
        }
    }
}
