namespace MParticles
{
    /**
     * The settings of an emitter: how its particles are blended, and how and how many are emitted
     */
    public class EmitterProperties
    {
        #region PROPERTIES

        /**
         * The blend mode the renderer draws the emitter's particles with
         */
        public MBlendMode BlendMode { get; set; }

        /**
         * The emission style of the emitter
         * @see EmissionStyle
         */
        public EmissionStyle EmissionStyle { get; set; }

        /**
         * The number of particles that one emission makes
         */
        public int ParticlesPerEmission { get; set; }

        #endregion
    }
}
