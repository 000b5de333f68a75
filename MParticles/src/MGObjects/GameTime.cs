using System;

namespace MParticles.MGObjects
{
    /**
     * A custom class to stand in for the Monogame GameTime class for the particle emitter library.
     * The caller makes one per frame with the time elapsed since the previous frame.
     **/
    public class GameTime
    {
        #region PROPERTIES

        /**
         * The time elapsed since the previous update
         */
        public TimeSpan ElapsedGameTime { get; set; }

        #endregion

        /// <summary>
        /// Only TotalMilliseconds is read. A 50 ms span ages each particle by 50 and moves it by
        /// 0.05 of its per-second speeds.
        /// </summary>
        public GameTime(TimeSpan elapsedGameTime)
        {
            ElapsedGameTime = elapsedGameTime;
        }
    }
}
