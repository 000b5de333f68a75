/*
 * Delegate types for callbacks that take nothing, a particle, a particle plus frame time, or frame
 * time alone.
 */
namespace MParticles
{
    public delegate void VoidVoidCallback();

    public delegate void VoidParticleCallback(Particle mParticle);

    public delegate void VoidParticleUpdateCallback(Particle mParticle, MGObjects.GameTime gameTime);

    public delegate void VoidGameTimeCallback(MGObjects.GameTime gameTime);
}
