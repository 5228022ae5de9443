/*
 * Minimal game object: one position and one collision shape.
 */
using System;
using System.Windows;

using GameHelper.Collisions;

namespace GameHelper.Model
{
    public class Object
    {
        /// <summary>
        /// Point is a struct, so assigning it copies the coordinates.
        /// </summary>
        public Point position;

        public Collision collision;

        public Object()
        {
            
        }
    }
}
