using MParticles.MGObjects;
using System;

namespace MParticles
{
    /**
     * The PresetOperations class is a static collection of transformations
     upon the particles properties during each update cycle.
    
     The operations update each particles properties, such that each change is reflected
     during the next draw cycle to change the particle animations.
     
     Each method takes an individual particle and a game time.
     The elapsed time is used for the particle, such that the particle will update similarly independant
     of FPS. 
     * 
     */
    public class PresetOperations
    {

        /// <summary>
        /// Only static members are used, so no instance is made.
        /// </summary>
        private PresetOperations() { }

        #region PUBLIC METHODS

        /**
         * This method updates a particles alpha value based on its lifetime. 
         * It is attached to an emitter to an delegate function to determine how the alpha should be modfied
         **/
        public static void UpdateAlphaBasedOnLifetimeUsingLerp(Particle particle, GameTime gameTime)
        {
            // Initial to Midlife over the first half of the lifetime, then Midlife to Final over
            // the second. With Lifetime 1 and ElapsedTime 750, halfLifeTime is 500 and the second
            // leg is at 0.5. A zero Lifetime divides by zero, giving NaN or infinity.
            float halfLifeTime = (particle.Lifetime * 1000) / 2.0f;
            // Exactly at the half, the second leg runs at amount 0, which gives MidlifeAlpha.
            bool isFrontHalf = particle.ElapsedTime < halfLifeTime;
            if (isFrontHalf)
            {
                particle.Alpha = MathHelper.Lerp(particle.InitialAlpha, particle.MidlifeAlpha, particle.ElapsedTime / (halfLifeTime));
            }
            else
            {
                particle.Alpha = MathHelper.Lerp(particle.MidlifeAlpha, particle.FinalAlpha, (particle.ElapsedTime - halfLifeTime) / (halfLifeTime));
            }
        }

        /**
         * This method updates a particles color value based on its lifetime. 
         * It is attached to an emitter to an delegate function to determine how the color should be modfied
         **/
        public static void UpdateColorBasedOnLifetimeUsingLerp(Particle particle, GameTime gameTime)
        {
            // Same two legs for each channel. With Lifetime 1 and ElapsedTime 250, the color is
            // halfway from InitialColor to MidlifeColor.
            float halfLifeTime = (particle.Lifetime * 1000.0f) / 2.0f;
            bool isFrontHalf = particle.ElapsedTime < halfLifeTime;
            if (isFrontHalf)
            {
                particle.Color = Vector3.Lerp(particle.InitialColor, particle.MidlifeColor, particle.ElapsedTime / halfLifeTime);
            }
            else
            {
                particle.Color = Vector3.Lerp(particle.MidlifeColor, particle.FinalColor, (particle.ElapsedTime - halfLifeTime) / halfLifeTime);
            }
        }

        /**
         * Updates a particles scale value based on its lifetime
         **/
        public static void UpdateScaleBasedOnLifetimeUsingLerp(Particle particle, GameTime gameTime)
        {
            // One leg over the whole lifetime. At 750 of 1000 ms, 0 + (2 - 0) * 0.75 gives 1.5.
            particle.Scale = MathHelper.Lerp(particle.InitialScale, particle.FinalScale, particle.ElapsedTime / (particle.Lifetime * 1000.0f));
        }

        /**
        * This method updates a particles position from its rotation and velocity.
        **/
        public static void UpdatePositionBasedOnRotationAndVelocity(Particle particle, GameTime gameTime)
        {
            // Rotation is in degrees. 0 points toward negative Y and 90 toward positive X.
            float angle = MathHelper.ToRadians(particle.Rotation);
            float rotY = -(float)Math.Cos(angle);
            float rotX = (float)Math.Sin(angle);
            // Only the magnitudes of the velocity count, so the direction comes from Rotation
            // alone. Velocity (-2, 4) at 90 degrees for 500 ms moves by (1, 0).
            float newY = (rotY * Math.Abs(particle.Velocity.Y));
            float newX = (rotX * Math.Abs(particle.Velocity.X));
            // Dividing milliseconds by 1000 makes the speeds units per second, so the path does
            // not depend on frame rate.
            particle.Position += new Vector2(newX * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F), newY * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F));
        }

        /**
         * This method modifies a particles position by its velocity
         **/
        public static void UpdatePositionBasedOnVelocity(Particle particle, GameTime gameTime)
        {
            particle.Position += new Vector2(particle.Velocity.X * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F), particle.Velocity.Y * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F));
        }

        /**
         * This method updates a particles velocity based on its acceleration. Position is then updated according 
         * PresetOperations.updatePositionBasedOnVelocity for abstraction.
         **/
        public static void UpdatePositionAndVelocityBasedOnAcceleration(Particle particle, GameTime gameTime)
        {
            // Velocity changes before position, so the move uses the new velocity. Velocity (2,0)
            // with Acceleration (2,4) over 500 ms becomes (3,2) and moves by (1.5,1).
            float accelerationX = particle.Acceleration.X * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F);
            float accelerationY = particle.Acceleration.Y * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F);
            particle.Velocity += new Vector2(accelerationX, accelerationY);
            UpdatePositionBasedOnVelocity(particle, gameTime);
        }

        /**
        * This method updates a particles rotation.
        * Updates rotational velocity based on the rotational acceleration and the current elapsed time then calls
        * PresetOperations.updateRotationBasedOnRotationVelocity for abstraction.
        **/
        public static void UpdateRotationAndRotationVelocityBasedOnRotationAcceleration(Particle particle, GameTime gameTime)
        {
            // Same order for rotation. Velocity 2 + 4 * 0.5 gives 4, then Rotation 1 + 4 * 0.5
            // gives 3.
            particle.RotationalVelocity += particle.RotationalAcceleration * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F);
            UpdateRotationBasedOnRotationVelocity(particle, gameTime);
        }

        public static void UpdateRotationBasedOnRotationVelocity(Particle particle, GameTime gameTime)
        {
            // Degrees per second, the unit UpdatePositionBasedOnRotationAndVelocity reads Rotation
            // in.
            particle.Rotation += particle.RotationalVelocity * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F);
        }

        /**
         * This method updates both velocity and position based off the external forces acting on the particle
         **/
        public static void UpdatePositionAndVelocityBasedOnExternalForce(Particle particle, GameTime gameTime)
        {
            // Applied just like Acceleration, with no mass.
            float externalX = particle.ExternalForce.X * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F);
            float externalY = particle.ExternalForce.Y * ((float)gameTime.ElapsedGameTime.TotalMilliseconds / 1000F);
            particle.Velocity += new Vector2(externalX, externalY);
            UpdatePositionBasedOnVelocity(particle, gameTime);
        }


        #endregion

    }
}
