namespace MParticles.MGObjects
{
    /**
     * A custom struct to stand in for the Monogame Vector3 struct for the particle emitter library.
     * The particles evaluate it as an RGB color.
     **/
    public struct Vector3
    {
        #region PROPERTIES

        /// <summary>
        /// Read as a color, X, Y and Z are red, green and blue. The examples keep them from 0 to 1.
        /// </summary>
        public float X;

        public float Y;

        public float Z;

        #endregion

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        #region METHODS

        /**
         * Linearly interpolates between two vectors by the given amount
         * @return Vector3
         */
        public static Vector3 Lerp(Vector3 value1, Vector3 value2, float amount)
        {
            // Each channel lerps on its own and unclamped. (0,0,0) to (1,2,3) at 0.5 gives
            // (0.5,1,1.5).
            return new Vector3(MathHelper.Lerp(value1.X, value2.X, amount),
                MathHelper.Lerp(value1.Y, value2.Y, amount),
                MathHelper.Lerp(value1.Z, value2.Z, amount));
        }

        #endregion
    }
}
