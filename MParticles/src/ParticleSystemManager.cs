/*
 * Keeps a private list of ParticleSystem instances, which the constructor creates empty so the
 * list is never null.
 */
using System.Collections.Generic;

namespace MParticles
{
    public class ParticleSystemManager
    {
        #region PROPERTIES
        private List<ParticleSystem> _particleEffects;
        #endregion
        #region METHODS
        public ParticleSystemManager()
        {
            _particleEffects = new List<ParticleSystem>();
        }
        #endregion
    }
}
