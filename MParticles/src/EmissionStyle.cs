namespace MParticles
{
    /**
        * Emissions Styles for all of the emitters
        */
    public enum EmissionStyle
    {
        CONSTANT_FLOW,
        BURST,
        /// <summary>
        /// COUNT equals the number of styles above it, 2, only while it stays last.
        /// </summary>
        COUNT
    }
}
