/*
 * Runs a windowless demo: a particle system with a spark emitter and a smoke emitter is updated
 * and drawn sixty times at 50 ms a frame onto a target that only counts draws by blend mode. Each
 * emitter sets its emission settings and its chain of preset operations in its constructor, and
 * gives every new or reused particle a Dot, which Dot.Refresh fills from the particle before it is
 * drawn. Every tenth frame the counts and the first smoke particle's state are printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MParticles.MGObjects;
using MParticles.Renderers.SFML;
using SFML.Graphics;

namespace MParticles.Example
{
    /**
     * The drawable each particle carries; in a game an SFML sprite or shape stands here
     */
    public class Dot : Drawable
    {
        /// <summary>
        /// Counts every Dot constructed; InitializeParticle keeps a dot a particle still carries,
        /// so the count grows only when a particle has none.
        /// </summary>
        public static int Made;

        public Vector2 Position;
        public Vector3 Color;
        public float Alpha;

        public Dot()
        {
            Made++;
        }

        /**
         * Copies the particle's position, color and alpha onto its dot before it is drawn
         */
        public static void Refresh(Particle particle)
        {
            var dot = (Dot)particle.UserObject;
            dot.Position = particle.Position;
            dot.Color = particle.Color;
            dot.Alpha = particle.Alpha;
        }

        public void Draw(RenderTarget target, RenderStates states)
        {
        }
    }

    /**
     * Sparks flow out in every direction on every update, turning from yellow to red as they fade
     */
    public class SparkEmitter : AbstractEmitter
    {
        private readonly Random _random;

        public SparkEmitter(Random random)
        {
            _random = random;
            EmitterProperties.EmissionStyle = EmissionStyle.CONSTANT_FLOW;
            EmitterProperties.ParticlesPerEmission = 2;
            EmitterProperties.BlendMode = MBlendMode.ADD;
            // The first assignment replaces any delegate and the += calls chain onto it; the chain
            // runs in this order on each live particle: alpha, then color, then position.
            OnEveryUpdate = PresetOperations.UpdateAlphaBasedOnLifetimeUsingLerp;
            OnEveryUpdate += PresetOperations.UpdateColorBasedOnLifetimeUsingLerp;
            OnEveryUpdate += PresetOperations.UpdatePositionBasedOnRotationAndVelocity;
            OnRefreshUserObject = Dot.Refresh;
        }

        protected override void InitializeParticle(Particle particle)
        {
            // One second is 1000 ms: a spark is 50 ms old on the update that emits it and dies on
            // its 20th update, so from frame 19 on, 19 emissions of 2, or 38 sparks, are live; at
            // frame 10 there are 20.
            particle.Lifetime = 1;
            particle.Position = new Vector2(100, 100);
            particle.Rotation = _random.Next(360);
            particle.Velocity = new Vector2(80, 80);
            particle.InitialColor = new Vector3(1, 1, 0);
            particle.MidlifeColor = new Vector3(1, 0.5f, 0);
            particle.FinalColor = new Vector3(1, 0, 0);
            particle.InitialAlpha = 1;
            particle.MidlifeAlpha = 0.8f;
            particle.FinalAlpha = 0;
            particle.UserObject = particle.UserObject ?? new Dot();
        }
    }

    /**
     * One burst of smoke that rises, slows under the pull of gravity, darkens, grows and fades
     */
    public class SmokeEmitter : AbstractEmitter
    {
        private readonly Random _random;

        public SmokeEmitter(Random random)
        {
            _random = random;
            // Emitted once, on the first update: all 30 particles reach 2000 ms at frame 40 and
            // die together, so 30 are live at frames 10, 20 and 30 and none after.
            EmitterProperties.EmissionStyle = EmissionStyle.BURST;
            EmitterProperties.ParticlesPerEmission = 30;
            EmitterProperties.BlendMode = MBlendMode.ALPHA;
            OnEveryUpdate = PresetOperations.UpdateAlphaBasedOnLifetimeUsingLerp;
            OnEveryUpdate += PresetOperations.UpdateColorBasedOnLifetimeUsingLerp;
            OnEveryUpdate += PresetOperations.UpdateScaleBasedOnLifetimeUsingLerp;
            OnEveryUpdate += PresetOperations.UpdatePositionAndVelocityBasedOnAcceleration;
            OnRefreshUserObject = Dot.Refresh;
        }

        protected override void InitializeParticle(Particle particle)
        {
            particle.Lifetime = 2;
            particle.Position = new Vector2(200, 150);
            // Random.Next excludes its upper bound, so X lies in -40..39 and Y in -80..-41; the
            // (0, 40) acceleration brings that Y to zero in 1.025 to 2 seconds.
            particle.Velocity = new Vector2(_random.Next(-40, 40), _random.Next(-80, -40));
            particle.Acceleration = new Vector2(0, 40);
            particle.InitialColor = new Vector3(0.8f, 0.8f, 0.8f);
            particle.MidlifeColor = new Vector3(0.5f, 0.5f, 0.5f);
            particle.FinalColor = new Vector3(0.2f, 0.2f, 0.2f);
            particle.InitialAlpha = 0.9f;
            particle.MidlifeAlpha = 0.5f;
            particle.FinalAlpha = 0;
            particle.InitialScale = 1;
            particle.FinalScale = 3;
            particle.UserObject = particle.UserObject ?? new Dot();
        }
    }

    public class ExampleParticleSystem : SFMLParticleSystem
    {
        public ExampleParticleSystem()
        {
            // A fixed seed makes every run print the same numbers; both emitters draw from this
            // one generator, so the order of their calls decides which values each gets.
            var random = new Random(1);
            Emitters.Add("sparks", new SparkEmitter(random));
            Emitters.Add("smoke", new SmokeEmitter(random));
        }
    }

    /**
     * Stands where SFML's window would, and only counts the draws by blend mode
     */
    public class CountingTarget : RenderTarget
    {
        public readonly Dictionary<BlendMode, int> Draws = new Dictionary<BlendMode, int>();

        public void Draw(Drawable drawable, RenderStates states)
        {
            int count;
            Draws.TryGetValue(states.BlendMode, out count);
            Draws[states.BlendMode] = count + 1;
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var system = new ExampleParticleSystem();
            var target = new CountingTarget();
            for (int frame = 1; frame <= 60; frame++)
            {
                var gameTime = new GameTime(TimeSpan.FromMilliseconds(50));
                system.Update(gameTime);
                // Clearing after Update and before Draw makes the printed counts cover this
                // frame's draws alone.
                target.Draws.Clear();
                system.Draw(target, gameTime);
                if (frame % 10 != 0)
                {
                    continue;
                }
                AbstractEmitter sparks = system.GetEmitter("sparks");
                AbstractEmitter smoke = system.GetEmitter("smoke");
                Console.WriteLine("frame {0}: {1} sparks and {2} smoke live, {3} dots made; draws: {4}",
                    frame, sparks.Particles.Count, smoke.Particles.Count, Dot.Made,
                    string.Join(", ", target.Draws.Select(draws => draws.Value + " " + draws.Key)));
                // From frame 40 the smoke list is empty and indexing it would throw.
                if (smoke.Particles.Count > 0)
                {
                    // All smoke particles share one age: at frame 10 it is 500 ms, a quarter of
                    // life, so alpha prints 0.70 and each channel 0.65; at frame 20, midlife, 0.50
                    // and 0.50; at frame 30, 0.25 and 0.35.
                    Particle particle = smoke.Particles[0];
                    Console.WriteLine("  first smoke particle: position ({0:F1}, {1:F1}), alpha {2:F2}, color ({3:F2}, {4:F2}, {5:F2})",
                        particle.Position.X, particle.Position.Y, particle.Alpha, particle.Color.X, particle.Color.Y, particle.Color.Z);
                }
            }
        }
    }
}
