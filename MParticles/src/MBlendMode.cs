namespace MParticles
{
    /**
     * The Blend Modes of the MGObjects.blend Style's
     */
    public enum MBlendMode
    {
        ADD,
        ALPHA,
        MULTIPLY,
        NONE,
        /// <summary>
        /// COUNT equals the number of blend modes above it, 4, only while it stays last.
        /// </summary>
        COUNT
    }
}
