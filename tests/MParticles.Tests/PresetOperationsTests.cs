/*
 * Pins the preset per-particle operations to exact numbers: lifetime lerps of alpha, color and
 * scale, and moves of position and rotation over a frame's milliseconds.
 */
using MParticles.MGObjects;
using Xunit;
using static MParticles.Tests.TestEmitter;

namespace MParticles.Tests
{
    public class PresetOperationsTests
    {
        private static void AssertVector(float x, float y, Vector2 actual)
        {
            // Compared to four decimal places, which absorbs float rounding.
            Assert.Equal(x, actual.X, 4);
            Assert.Equal(y, actual.Y, 4);
        }

        [Theory]
        [InlineData(250, 0.5f, 0.5f)]
        [InlineData(750, 0.75f, 1.5f)]
        public void LifetimeLerps_GoFromInitialToMidlifeThenToFinal(float elapsedTime, float expected, float expectedScale)
        {
            // With a 1 s life, 250 ms is halfway to midlife, giving lerp(0, 1, 0.5) = 0.5, and 750
            // ms is halfway from midlife to final, giving lerp(1, 0.5, 0.5) = 0.75; scale has no
            // midlife and goes straight from 0 to 2, so 0.5 and 1.5.
            var particle = new Particle
            {
                Lifetime = 1,
                ElapsedTime = elapsedTime,
                InitialAlpha = 0,
                MidlifeAlpha = 1,
                FinalAlpha = 0.5f,
                InitialColor = new Vector3(0, 0, 0),
                MidlifeColor = new Vector3(1, 2, 3),
                FinalColor = new Vector3(0.5f, 1, 1.5f),
                InitialScale = 0,
                FinalScale = 2
            };

            // The outcome depends only on ElapsedTime against Lifetime; the 10 ms frame is
            // expected not to age the particle.
            PresetOperations.UpdateAlphaBasedOnLifetimeUsingLerp(particle, Frame(10));
            PresetOperations.UpdateColorBasedOnLifetimeUsingLerp(particle, Frame(10));
            PresetOperations.UpdateScaleBasedOnLifetimeUsingLerp(particle, Frame(10));

            Assert.Equal(expected, particle.Alpha, 4);
            Assert.Equal(expected, particle.Color.X, 4);
            Assert.Equal(expected * 2, particle.Color.Y, 4);
            Assert.Equal(expected * 3, particle.Color.Z, 4);
            Assert.Equal(expectedScale, particle.Scale, 4);
        }

        [Fact]
        public void PositionOperations_MoveTheParticleOverTheElapsedTime()
        {
            var byVelocity = new Particle { Position = new Vector2(1, 1), Velocity = new Vector2(2, 4) };
            // Velocity is per second: 500 ms moves (1, 1) by (1, 2) to (2, 3), then 1500 ms by (3,
            // 6) to (5, 9).
            PresetOperations.UpdatePositionBasedOnVelocity(byVelocity, Frame(500));
            AssertVector(2, 3, byVelocity.Position);
            PresetOperations.UpdatePositionBasedOnVelocity(byVelocity, Frame(1500));
            AssertVector(5, 9, byVelocity.Position);

            var byAcceleration = new Particle { Velocity = new Vector2(2, 0), Acceleration = new Vector2(2, 4) };
            // Velocity is updated first, (2, 0) + (2, 4) × 0.5 = (3, 2), and the position then
            // moves by that new velocity, (3, 2) × 0.5 = (1.5, 1).
            PresetOperations.UpdatePositionAndVelocityBasedOnAcceleration(byAcceleration, Frame(500));
            AssertVector(3, 2, byAcceleration.Velocity);
            AssertVector(1.5f, 1, byAcceleration.Position);

            var byExternalForce = new Particle { Velocity = new Vector2(2, 0), ExternalForce = new Vector2(2, 4) };
            PresetOperations.UpdatePositionAndVelocityBasedOnExternalForce(byExternalForce, Frame(500));
            AssertVector(3, 2, byExternalForce.Velocity);
            AssertVector(1.5f, 1, byExternalForce.Position);

            var byRotation = new Particle { Rotation = 90, Velocity = new Vector2(-2, 4) };
            // With the rotation at 90 degrees, the half-second step is expected to land at (1, 0)
            // from the origin.
            PresetOperations.UpdatePositionBasedOnRotationAndVelocity(byRotation, Frame(500));
            AssertVector(1, 0, byRotation.Position);
        }

        [Fact]
        public void RotationOperations_TurnTheParticleOverTheElapsedTime()
        {
            var byVelocity = new Particle { Rotation = 1, RotationalVelocity = 2 };
            PresetOperations.UpdateRotationBasedOnRotationVelocity(byVelocity, Frame(500));
            Assert.Equal(2, byVelocity.Rotation, 4);
            PresetOperations.UpdateRotationBasedOnRotationVelocity(byVelocity, Frame(1500));
            Assert.Equal(5, byVelocity.Rotation, 4);

            var byAcceleration = new Particle { Rotation = 1, RotationalVelocity = 2, RotationalAcceleration = 4 };
            // Rotational velocity grows first, 2 + 4 × 0.5 = 4, and rotation then advances by the
            // new value, 1 + 4 × 0.5 = 3.
            PresetOperations.UpdateRotationAndRotationVelocityBasedOnRotationAcceleration(byAcceleration, Frame(500));
            Assert.Equal(4, byAcceleration.RotationalVelocity, 4);
            Assert.Equal(3, byAcceleration.Rotation, 4);
        }
    }
}
