/*
 * Registers a NetworkView prefab, runs its instantiator's create, post-create and destroy
 * delegates in that order, and prints whether a separate copy was made and destroyed.
 */
#:project ../src/uLink.csproj
using uLink;
using UnityEngine;

var prefab = new GameObject("Player");
prefab.AddComponent<NetworkView>();
NetworkInstantiator.AddPrefab(prefab, true);
var instantiator = NetworkInstantiator.Find("Player");
var view = instantiator.preInstantiator("Player");
instantiator.postInstantiator(view, new NetworkMessageInfo());
instantiator.destroyer(view);
Console.WriteLine($"Copy created: {view.gameObject != prefab}, destroyed: {view.gameObject.destroyed}");
