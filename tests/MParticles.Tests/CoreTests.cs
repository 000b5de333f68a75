/*
 * Checks the core loop through small test emitters: the particle system's update hooks and emitter
 * lookup, emission per style, aging, killing and reuse of particles, and the recycler's order.
 */
using System.Collections.Generic;
using Xunit;
using static MParticles.Tests.TestEmitter;

namespace MParticles.Tests
{
    public class ParticleSystemTests
    {
        [Fact]
        public void Update_RunsNextUpdateOnceEveryUpdateAlwaysAndEveryEmitter()
        {
            var first = new TestEmitter(EmissionStyle.CONSTANT_FLOW, 1, 10);
            var second = new TestEmitter(EmissionStyle.CONSTANT_FLOW, 1, 10);
            var system = new TestParticleSystem();
            system.Register("first", first);
            system.Register("second", second);
            int nextUpdates = 0, everyUpdates = 0;
            // OnNextUpdate is expected to run on the first Update only, OnEveryUpdate on both.
            system.OnNextUpdate = gameTime => nextUpdates++;
            system.OnEveryUpdate = gameTime => everyUpdates++;

            system.Update(Frame(10));
            system.Update(Frame(10));

            Assert.Equal(1, nextUpdates);
            Assert.Equal(2, everyUpdates);
            Assert.Equal(2, first.Particles.Count);
            Assert.Equal(2, second.Particles.Count);
            Assert.Same(second, system.GetEmitter("second"));
            // An unregistered name is expected to give null rather than throw.
            Assert.Null(system.GetEmitter("unknown"));
        }
    }

    public class AbstractEmitterTests
    {
        [Theory]
        [InlineData(EmissionStyle.CONSTANT_FLOW, 6)]
        [InlineData(EmissionStyle.BURST, 2)]
        public void Update_EmitsByTheEmissionStyle(EmissionStyle emissionStyle, int expectedCount)
        {
            // Two particles per emission with a 10 s life, so none die in three 10 ms updates: a
            // flow emits 3 × 2 = 6, a burst only its first 2.
            var emitter = new TestEmitter(emissionStyle, 2, 10);

            for (int i = 0; i < 3; i++)
            {
                emitter.Update(Frame(10));
            }

            Assert.Equal(expectedCount, emitter.Particles.Count);
        }

        [Fact]
        public void Update_RunsOnEveryUpdateOnLiveParticlesKillsThosePastTheirLifetimeAndReusesThemReset()
        {
            // A 0.1 s life is 100 ms, so at 60 ms frames a particle survives one update and dies
            // on its second.
            var emitter = new TestEmitter(EmissionStyle.CONSTANT_FLOW, 1, 0.1f);
            var updated = new List<Particle>();
            emitter.OnEveryUpdate = (particle, gameTime) => updated.Add(particle);
            emitter.Update(Frame(60));
            Particle first = emitter.Particles[0];
            first.Rotation = 45;

            emitter.Update(Frame(60));
            // On this update the new particle is aged and passed to the callback, while the first
            // reaches 120 ms and is killed instead of updated.
            Particle second = Assert.Single(emitter.Particles);
            Assert.Equal(new[] { first, second }, updated);

            emitter.Update(Frame(60));
            // The third emission reuses the dead first particle: Reset undoes the 45 degree
            // rotation and its age is just this update's 60 ms, while the second reaches 120 ms
            // and dies.
            Assert.Same(first, Assert.Single(emitter.Particles));
            Assert.Equal(60, first.ElapsedTime);
            Assert.Equal(0, first.Rotation);
        }

        [Fact]
        public void Kill_TakesALiveParticleOutAndTheNextEmissionReusesIt()
        {
            var emitter = new TestEmitter(EmissionStyle.CONSTANT_FLOW, 1, 10);
            emitter.Update(Frame(10));
            Particle particle = emitter.Particles[0];

            // Kill is expected to take the particle out of the live list at once, not at the next
            // Update.
            particle.Kill();
            Assert.Empty(emitter.Particles);

            emitter.Update(Frame(10));
            Assert.Same(particle, Assert.Single(emitter.Particles));
        }
    }

    public class ObjectRecyclerTests
    {
        [Fact]
        public void GetNextObject_GivesObjectsFirstInFirstOutThenNull()
        {
            var recycler = new ObjectRecycler<string>();
            recycler.RecycleObject("first");
            recycler.RecycleObject("second");

            Assert.Equal("first", recycler.GetNextObject());
            Assert.Equal("second", recycler.GetNextObject());
            Assert.Null(recycler.GetNextObject());
        }
    }
}
