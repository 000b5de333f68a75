using System;

namespace MParticles.MGObjects
{
    /**
     * A custom class to stand in for the Monogame MathHelper class for the particle emitter library.
     **/
    public static class MathHelper
    {
        #region METHODS

        /**
         * Linearly interpolates between two values by the given amount
         * @return float
         */
        public static float Lerp(float value1, float value2, float amount)
        {
            // The amount is not clamped. 0 gives value1, 1 gives value2, and Lerp(0, 2, 1.5) gives
            // 3.
            return value1 + (value2 - value1) * amount;
        }

        /**
         * Converts degrees to radians
         * @return float
         */
        public static float ToRadians(float degrees)
        {
            // 90 degrees gives about 1.5708, and 180 gives about 3.1416.
            return (float)(degrees * Math.PI / 180.0);
        }

        #endregion
    }
}
