using System;

namespace MParticles.MGObjects
{
    /**
     * A custom interface to stand in for the Monogame IUpdateable interface for the particle emitter library.
     * Consistent with the fasade manager pattern.
     **/
    public interface IUpdateable
    {
        void Update(GameTime gameTime);
        /// <summary>
        /// Implementers raise these events themselves when Enabled or UpdateOrder change value.
        /// </summary>
        event EventHandler<EventArgs> EnabledChanged;
        event EventHandler<EventArgs> UpdateOrderChanged;
        bool Enabled { get; }
        int UpdateOrder { get; }
    }
}
