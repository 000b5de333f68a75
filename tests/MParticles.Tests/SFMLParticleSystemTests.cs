/*
 * Checks the SFML particle system's drawing: the order of refreshes, draws and the OnDraw hook,
 * each MBlendMode's SFML blend mode, and the throw for COUNT.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static MParticles.Tests.TestEmitter;

namespace MParticles.Tests
{
    public class SFMLParticleSystemTests
    {
        [Fact]
        public void Draw_DrawsEachUserObjectWithItsEmittersBlendModeAfterRefreshingItThenRunsOnDraw()
        {
            var log = new List<string>();
            var system = new TestParticleSystem();
            MBlendMode[] blendModes = new[] { MBlendMode.ADD, MBlendMode.ALPHA, MBlendMode.MULTIPLY, MBlendMode.NONE };
            foreach (MBlendMode blendMode in blendModes)
            {
                var emitter = new TestEmitter(EmissionStyle.BURST, 2, 10, blendMode);
                system.Register(blendMode.ToString(), emitter);
                emitter.OnRefreshUserObject = particle => log.Add("refresh " + particle.UserObject);
            }
            system.OnDraw = (target, gameTime) => log.Add("OnDraw");
            system.Update(Frame(10));
            foreach (MBlendMode blendMode in blendModes)
            {
                // Only each emitter's second particle gets a drawable; the expected log has one
                // refresh and one draw per emitter, so the other particle, whose user object the
                // test never sets, is expected to be skipped.
                system.GetEmitter(blendMode.ToString()).Particles[1].UserObject = new NamedDrawable(blendMode.ToString());
            }

            system.Draw(new LoggingTarget(log), Frame(10));

            // Expected: emitters in registration order, each object refreshed right before its
            // draw, and OnDraw once after all.
            Assert.Equal(new[]
            {
                "refresh ADD", "draw ADD Add",
                "refresh ALPHA", "draw ALPHA Alpha",
                "refresh MULTIPLY", "draw MULTIPLY Multiply",
                "refresh NONE", "draw NONE None",
                "OnDraw"
            }, log);
        }

        [Fact]
        public void Draw_ThrowsForTheCountBlendMode()
        {
            var system = new TestParticleSystem();
            system.Register("count", new TestEmitter(EmissionStyle.BURST, 1, 10, MBlendMode.COUNT));

            // No Update ran, so the emitter has no particles, yet COUNT is still expected to
            // throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => system.Draw(new LoggingTarget(new List<string>()), Frame(10)));
        }
    }
}
