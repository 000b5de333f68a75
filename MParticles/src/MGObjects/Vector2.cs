namespace MParticles.MGObjects
{
    /**
     * A custom struct to stand in for the Monogame Vector2 struct for the particle emitter library.
     **/
    public struct Vector2
    {
        #region PROPERTIES

        /// <summary>
        /// A value type with public fields. Assignment copies it, so a particle moves only when a
        /// new vector is assigned.
        /// </summary>
        public float X;

        public float Y;

        #endregion

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        #region METHODS

        public static Vector2 operator +(Vector2 value1, Vector2 value2)
        {
            return new Vector2(value1.X + value2.X, value1.Y + value2.Y);
        }

        #endregion
    }
}
