using System;
using System.Collections.Generic;
using MParticles.MGObjects;



namespace MParticles
{
    /**
        * A ParticleSystem is the main controller for the mParticle library.
        * This class provides the general structure for a ParticleSystem and should be extended
        * to execute specific particle functionality.
        * The ParticleSystem class controls which update methods are called each timestep
        * and which emitters are to be updated.
        */
    public abstract class ParticleSystem :
        IUpdateable
    {
        public VoidGameTimeCallback OnEveryUpdate = null;

        public VoidGameTimeCallback OnNextUpdate = null;

        public event EventHandler<EventArgs> EnabledChanged;

        public event EventHandler<EventArgs> UpdateOrderChanged;

        #region PROPERTIES

        /**
        * A collection of {@link AbstractEmitter} for the ParticleSystem to maintian.
        * @see AbstractEmitter
        */
        protected Dictionary<string, AbstractEmitter> Emitters { get; set; }

        /**
        * A boolen value to store if the ParticleSystem is enabled
        */
        public bool Enabled { get; private set; }

        /**
        * The order the component will be updated
        */
        public int UpdateOrder { get; private set; }

        #endregion

        /**
         * The constructor assigns the Emitters
         * 
         */

        protected ParticleSystem()
        {
            // Created here so Update and GetEmitter work before a subclass adds any emitters.
            Emitters = new Dictionary<string, AbstractEmitter>();
        }

        #region METHODS

        /**
        * The update method takes a {@link GameTime} for all {@link AbstractEmitter} to update.
        * This method updates the ParticleSystem each time step and updates all of the Emitters
        * maintained by the system.
        * @param gameTime			The time elapsed since the previous call to Update
        * @see AbstractEmitter.update
        */
        public void Update(GameTime gameTime)
        {
            // The one-shot callback runs before OnEveryUpdate and the emitters. It is cleared
            // after its call, so it fires on a single update only.
            if (OnNextUpdate != null)
            {
                OnNextUpdate(gameTime);
                OnNextUpdate = null;
            }
            if (OnEveryUpdate != null)
            {
                OnEveryUpdate(gameTime);
            }
            // Emitters update in dictionary enumeration order. Adding or removing an emitter
            // during this loop throws InvalidOperationException.
            foreach (var emitter in Emitters)
            {
                emitter.Value.Update(gameTime);
            }
        }

        /**
        * Returns a AbstractEmitter by its given name
        * @return AbstractEmitter
        */
        public AbstractEmitter GetEmitter(string emitterName)
        {
            // Returns null when no emitter has that name. A null name throws
            // ArgumentNullException.
            AbstractEmitter emitter;
            Emitters.TryGetValue(emitterName, out emitter);
            return emitter;
        }

        #endregion
    }
}
