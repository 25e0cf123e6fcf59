using System;

namespace Core
{
    /// <summary>
    /// One in-use performance tracking counter (mode 09, info type 08 or 0B): its SAE name, what
    /// it counts and its count.
    /// </summary>
    public class __n77976865d207713fc591aa6a
    {
        private string name;
        private string description;
        private int value;

        public __n77976865d207713fc591aa6a(string name, string description, int value)
        {
            this.name = name;
            this.description = description;
            this.value = value;
        }

        public string __n292970fc84e859bafae11649()
        {
            return name;
        }

        public string __nca53b1b426b669b4171fb4bb()
        {
            return description;
        }

        public int __n79cf34b187cf095e3735e2f8()
        {
            return value;
        }
    }
}
