using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace GameHelper
{
    /// <summary>
    /// Remembers which keys are down, from the KeyDown and KeyUp of the element that receives key
    /// input.
    /// </summary>
    public class KeyHandler
    {
        private HashSet<Key> pressedKeys = new HashSet<Key>();

        public KeyHandler(FrameworkElement element)
        {
            element.KeyDown += element_KeyDown;
            element.KeyUp += element_KeyUp;
        }

        public bool IsKeyPressed(Key key)
        {
            return pressedKeys.Contains(key);
        }

        void element_KeyDown(object sender, KeyEventArgs e)
        {
            pressedKeys.Add(e.Key);
        }

        void element_KeyUp(object sender, KeyEventArgs e)
        {
            pressedKeys.Remove(e.Key);
        }
    }
}
