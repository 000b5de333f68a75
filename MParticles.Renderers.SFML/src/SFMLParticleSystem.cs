/*
 * Draws the particles of every emitter onto an SFML render target, then invokes an optional
 * callback. For each emitter it sets a shared render state to match that emitter's blend mode. It
 * then draws each particle's attached drawable object with that state. The state is kept between
 * calls and starts at the SFML default.
 */
using SFML.Graphics;
using System;
using System.Linq;
using MParticles.MGObjects;

namespace MParticles.Renderers.SFML
{
    public abstract class SFMLParticleSystem : ParticleSystem
    {
        /// <summary>
        /// Invoked once per Draw, after every emitter, with the same target and time.
        /// </summary>
        public delegate void DrawCallback(RenderTarget target, GameTime gameTime);

        protected SFMLParticleSystem ()
        {
            RenderState = RenderStates.Default;
        }

        /// <summary>
        /// It is replaced only when an emitter's blend mode differs from the current one, so
        /// consecutive emitters with the same mode reuse it.
        /// </summary>
        protected RenderStates RenderState { get; set; }

        public DrawCallback OnDraw;

        public virtual void Draw (RenderTarget target, GameTime gameTime)
        {
            foreach (var kv in Emitters)
            {
                switch (kv.Value.EmitterProperties.BlendMode)
                {
                    case MBlendMode.ALPHA:
                        if (RenderState.BlendMode != BlendMode.Alpha)
                        {
                            RenderState = new RenderStates(BlendMode.Alpha);
                        }
                        break;
                    case MBlendMode.ADD:
                        if (RenderState.BlendMode != BlendMode.Add)
                        {
                            RenderState = new RenderStates(BlendMode.Add);
                        }
                        break;
                    case MBlendMode.NONE:
                        if (RenderState.BlendMode != BlendMode.None)
                        {
                            RenderState = new RenderStates(BlendMode.None);
                        }
                        break;
                    case MBlendMode.MULTIPLY:
                        if (RenderState.BlendMode != BlendMode.Multiply)
                        {
                            RenderState = new RenderStates(BlendMode.Multiply);
                        }
                        break;
                    default:
                        // An unrecognised blend mode throws, and the remaining emitters and the
                        // callback are skipped.
                        throw new ArgumentOutOfRangeException();
                }

                // Particles with no user object are skipped. Any other user object must be a
                // Drawable, or the cast throws.
                foreach (var particle in kv.Value.Particles.Where(particle => particle.UserObject != null))
                {
                    var obj = (Drawable)particle.UserObject;
                    // The refresh hook runs before each draw, so it can update the object for this
                    // particle.
                    if (kv.Value.OnRefreshUserObject != null)
                        kv.Value.OnRefreshUserObject.Invoke(particle);
                    target.Draw(obj, RenderState);
                }
            }

            // This runs even when there are no emitters.
            if (OnDraw != null)
            {
                OnDraw(target, gameTime);
            }
        }
    }
}
