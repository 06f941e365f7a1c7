/*
 * Keeps a static registry, keyed by prefab name, of delegate triples that create, finish and
 * destroy networked objects. AddPrefab builds a triple from a GameObject: creation clones the
 * prefab and returns the first NetworkView found in the clone's hierarchy, the finishing step
 * sends a message to that view's GameObject, and destruction destroys that GameObject. A name must
 * be added before Find can return it, and Remove drops it again. A small address-and-mask value
 * type sits alongside.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Net;

namespace uLink
{
    public struct NetworkAddressInfo
    {
        public readonly IPAddress ipAddress;
        public readonly IPAddress mask;

        public NetworkAddressInfo(IPAddress ipAddress, IPAddress mask)
        {
            this.ipAddress = ipAddress;
            this.mask = mask;
        }
    }
}

namespace uLink
{
    public class NetworkView : MonoBehaviour
    {
    }

    public class NetworkMessageInfo
    {
    }

    public partial struct NetworkInstantiator
    {
        public delegate NetworkView PreInstantiator(string prefabName);
        public delegate void PostInstantiator(NetworkView networkView, NetworkMessageInfo info);
        public delegate void Destroyer(NetworkView networkView);
        /// <summary>
        /// Shared by every lookup; created once in the static constructor, and keyed by prefab name
        /// so each name maps to at most one entry.
        /// </summary>
        private static Dictionary<string, NetworkInstantiator> instantiators;
        public readonly PreInstantiator preInstantiator;
        public readonly PostInstantiator postInstantiator;
        public readonly Destroyer destroyer;

        static NetworkInstantiator()
        {
            instantiators = new Dictionary<string, NetworkInstantiator>();
        }

        internal NetworkInstantiator(NetworkInstantiator.PreInstantiator preInstantiator, NetworkInstantiator.PostInstantiator postInstantiator, NetworkInstantiator.Destroyer destroyer)
        {
            this.preInstantiator = preInstantiator;
            this.postInstantiator = postInstantiator;
            this.destroyer = destroyer;
        }

        /// <summary>
        /// A name that was never added, or was removed, makes the dictionary indexer throw
        /// KeyNotFoundException instead of returning a default.
        /// </summary>
        public static NetworkInstantiator Find(string prefabName)
        {
            return instantiators[prefabName];
        }

        public static void AddPrefab(GameObject prefab, bool replaceIfExists)
        {
            // The key is the GameObject's name, so two prefabs with the same name share one entry;
            // with replaceIfExists false the first one added stays.
            Add(prefab.name, new PrefabContext { prefab = prefab }.Instantiate, HandleInstantiated, HandleDestroy, replaceIfExists);
        }

        public static void Add(string prefabName, NetworkInstantiator.PreInstantiator preInstantiator, NetworkInstantiator.PostInstantiator postInstantiator, NetworkInstantiator.Destroyer destroyer)
        {
            // This overload always overwrites any existing entry for the name.
            NetworkInstantiator.Add(prefabName, preInstantiator, postInstantiator, destroyer, true);
        }

        public static void Add(string prefabName, NetworkInstantiator.PreInstantiator preInstantiator, NetworkInstantiator.PostInstantiator postInstantiator, NetworkInstantiator.Destroyer destroyer, bool replaceIfExists)
        {
            AddInstantiator(prefabName, new NetworkInstantiator(preInstantiator, postInstantiator, destroyer), replaceIfExists);
        }

        private static void AddInstantiator(string prefabName, NetworkInstantiator instantiator, bool replaceIfExists)
        {
            // The entry is written when replacing is allowed or the name is new; otherwise the
            // existing entry is kept and the call returns without error.
            if (replaceIfExists || !instantiators.ContainsKey(prefabName))
            {
                instantiators[prefabName] = instantiator;
            }
        }

        public static void Remove(string prefabName)
        {
            instantiators.Remove(prefabName);
        }

        /// <summary>
        /// Depth-first: the root's own components come before any child's, and each child's whole
        /// subtree is added before its next sibling.
        /// </summary>
        private static void CollectComponents<T>(List<T> components, Transform root) where T : Component
        {
            components.AddRange(root.GetComponents<T>());
            foreach (Transform child in root)
            {
                CollectComponents(components, child);
            }
        }

        private static void HandleInstantiated(NetworkView networkView, NetworkMessageInfo info)
        {
            // Delivered by method name to the scripts on the view's GameObject, carrying the
            // message info as the argument.
            networkView.SendMessage("uLink_OnNetworkInstantiate", info);
        }

        private static void HandleDestroy(NetworkView networkView)
        {
            Object.Destroy(networkView.gameObject);
        }

        /// <summary>
        /// Holds one prefab so that its Instantiate method can serve as a PreInstantiator delegate;
        /// the prefabName argument is not used to pick the prefab.
        /// </summary>
        private sealed class PrefabContext
        {
            public GameObject prefab;

            public PrefabContext()
            {
            }

            public NetworkView Instantiate(string prefabName)
            {
                List<NetworkView> views = new List<NetworkView>();
                CollectComponents(views, ((GameObject)Object.Instantiate(prefab)).transform);
                // Example: if the clone's root has no NetworkView but its first child has one,
                // that child's view is returned.
                return views[0];
            }
        }
    }
}
