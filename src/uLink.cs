using UnityEngine;
using System.Collections.Generic;
using System.Net;

namespace uLink
{
    public struct NetworkAddressInfo
    {
        public NetworkAddressInfo(IPAddress ipAddress, IPAddress mask)
        {
        }
    }
}

namespace uLink
{
    public partial struct NetworkInstantiator
    {
        static NetworkInstantiator()
        {
        }

        internal NetworkInstantiator(NetworkInstantiator.PreInstantiator preInstantiator, NetworkInstantiator.PostInstantiator postInstantiator, NetworkInstantiator.Destroyer destroyer)
        {
        }

        public static void AddPrefab(GameObject prefab, bool replaceIfExists)
        {
        }

        public static void Add(string prefabName, NetworkInstantiator.PreInstantiator preInstantiator, NetworkInstantiator.PostInstantiator postInstantiator, NetworkInstantiator.Destroyer destroyer)
        {
            NetworkInstantiator.Add(prefabName, preInstantiator, postInstantiator, destroyer, true);
        }

        public static void Add(string prefabName, NetworkInstantiator.PreInstantiator preInstantiator, NetworkInstantiator.PostInstantiator postInstantiator, NetworkInstantiator.Destroyer destroyer, bool replaceIfExists)
        {
        }

        private static void AddInstantiator(string prefabName, NetworkInstantiator instantiator, bool replaceIfExists)
        {
        }

        public static void Remove(string prefabName)
        {
        }

        private static void CollectComponents<T>(List<T> components, Transform root) where T : Component
        {
        }

        private static void HandleInstantiated(NetworkView networkView, NetworkMessageInfo info)
        {
        }

        private static void HandleDestroy(NetworkView networkView)
        {
        }

        private sealed class PrefabContext
        {
            public PrefabContext()
            {
            }
        }
    }
}
