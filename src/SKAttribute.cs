using System;

namespace Speech
{
    /// <summary>
    /// Marks a class with a key and its version
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SKAttribute : Attribute
    {
        public double version;
        private string key;

        public SKAttribute(string key)
        {
            this.key = key;
        }
    }
}
