using System;
using System.Collections.Generic;

namespace MParticles
{
    /**
     * A Helper class to recycle objects
     **/
    public class ObjectRecycler<T> where T : class
    {
        /**
        * A collection of recycled objects
        **/
        public Queue<T> RecycledObjects { get; protected set; }

        /**
     
     * The Constructor initializes the recycler 
     **/

        public ObjectRecycler()
        {
            RecycledObjects = new Queue<T>();
        }

        /// <summary>
        /// No duplicate check: an object recycled twice is handed out twice.
        /// </summary>
        public void RecycleObject(T obj)
        {
            RecycledObjects.Enqueue(obj);
        }

        /**
         * Retrieiive an old rescycled object or return null
         * @return T
         */
        public T GetNextObject()
        {
            if (!HasObjects())
            {
                // T is a class, so this is null and callers can fall back with ??.
                return default(T);
            }
            // First in, first out: the earliest recycled object comes back first.
            return RecycledObjects.Dequeue();
        }

        /**
         * return a boolean value if recycler has objects to recycle
         * @return Boolean
         */
        public bool HasObjects()
        {
            return (RecycledObjects.Count > 0);
        }

    }
}
