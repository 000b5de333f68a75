using MParticles.MGObjects;

namespace MParticles
{
    /**
	 * Value Object containing all the properties for individual particles
	 */
    public class Particle
    {
        #region PROPERTIES

        /**
        * Vector2 position of the particle.
        */
        public Vector2 Position;

        /**
        * Vector2 velocity of the particle.
        */
        public Vector2 Velocity;

        /**
        * Vector2 acceleration of the particle.
        */
        public Vector2 Acceleration;

        /**
         * This field is to apply external forces onto a specific particle
         **/
        public Vector2 ExternalForce;

        /**
        * Vector3 Color of the particle.
        * The Vector3 is evaluated as RGB
        */
        public Vector3 InitialColor;
        /**
         * Middle color in the current lifetimes
         */
        public Vector3 MidlifeColor;
        /**
        * End color of the particle.
        */
        public Vector3 FinalColor;

        /**
         * The custom object assigned to this particle for callbacks
         */
        public object UserObject;

        /**
        * Vector3 current color of the particle.
        */
        public Vector3 Color;

        /**
         * Specifies the initial alpha value of a particle during a particles life
         */
        public float InitialAlpha;

        /**
         * Specifies the middle alpha value, between the initial and final alpha of a particle
         */
        public float MidlifeAlpha;

        /**
         * specifies the final alpha value of a particle during a particles life
         */
        public float FinalAlpha;

        /**
        * Alpha of the particle.
        */
        public float Alpha;

        /**
         * Specifies the initial scale of a particle
         */
        public float InitialScale;
        /**
         * Specifies the final scale of a particle
         */
        public float FinalScale;

        /**
        * Scale of the individual particle.
        */
        public float Scale;

        /**
        * Rotation of the individual particle in degrees.
        */
        public float Rotation;

        /**
        * Velocity of the particles rotation.
        */
        public float RotationalVelocity;

        /**
        * Acceleration of the rotationVelocity.
        */
        public float RotationalAcceleration;

        /**
        * Lifetime of a particle.
        */
        public float Lifetime;

        /**
        * Elapsed time of the life of a partilce. 
        */
        public float ElapsedTime;

        /**
         * Indicates if a particle should be visible on screen
         */
        public bool Visible;

        /**
         * Delegate callback function for when the particle dies
         **/
        public VoidParticleCallback OnDeath = null;
        #endregion

        #region METHODS
        /**
         * Method to kill the particle without waiting for its elapsed time,
         * This method will also call the particles delegate function if it is not null.
         **/
        public void Kill()
        {
            // Kill only invokes OnDeath and changes no field, so the owner must drop or recycle
            // the particle itself.
            if (OnDeath != null)
                OnDeath(this);
        }

        /**
        * Reset all the particles values, usually called when recycling a particle
        * 
        */
        public void Reset()
        {
            // Position, Velocity, Acceleration, ExternalForce, the colors, UserObject and OnDeath
            // are left as they were, so a recycled particle keeps them until the caller sets them
            // again.
            Rotation = 0;

            InitialAlpha = 0;
            MidlifeAlpha = 0;
            FinalAlpha = 0;
            Alpha = 0;

            InitialScale = 0;
            FinalScale = 0;
            Scale = 0;

            RotationalVelocity = 0;
            RotationalAcceleration = 0;

            // Lifetime returns to zero as well, so the caller must give each recycled particle a
            // new lifetime before it is used again.
            Lifetime = 0;
            ElapsedTime = 0;

            // Visible goes back to true so a particle that was hidden before recycling appears
            // again.
            Visible = true;
        }

        #endregion
    }


}
