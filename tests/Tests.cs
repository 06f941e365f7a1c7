/*
 * Runs one xUnit test that registers a prefab with NetworkInstantiator, then creates, notifies and
 * destroys a copy through the delegates Find returns, and finally checks re-adding with null
 * delegates and removal.
 */
#:package xunit.v3@3.2.2
#:project ../src/uLink.csproj
using uLink;
using UnityEngine;
using Xunit;

public class Recorder : MonoBehaviour
{
	public NetworkMessageInfo? info;

	/// <summary>
	/// This method is private and is reached only by its name; the test expects the copy's
	/// instance, not the prefab's, to receive the info given to postInstantiator.
	/// </summary>
	void uLink_OnNetworkInstantiate(NetworkMessageInfo info) => this.info = info;
}

public class NetworkInstantiatorTests
{
	[Fact]
	public void RegisteredPrefabIsCreatedAndDestroyed()
	{
		var prefab = new GameObject("Player");
		prefab.AddComponent<NetworkView>();
		var script = prefab.AddComponent<Recorder>();
		// The child gives the prefab a hierarchy, so creating the copy also walks its children.
		new GameObject("Hat").transform.SetParent(prefab.transform);
		NetworkInstantiator.AddPrefab(prefab, true);
		var instantiator = NetworkInstantiator.Find("Player");
		var copy = instantiator.preInstantiator("Player");
		var info = new NetworkMessageInfo();
		instantiator.postInstantiator(copy, info);
		instantiator.destroyer(copy);
		Assert.NotSame(prefab, copy.gameObject);
		Assert.Same(info, copy.GetComponents<Recorder>()[0].info);
		// The prefab's own Recorder must stay untouched, so post-creation has to act on the copy
		// alone.
		Assert.Null(script.info);
		Assert.True(copy.gameObject.destroyed);
		Assert.False(prefab.destroyed);
		// The name is re-added with null delegates, yet Find must still return a preInstantiator.
		NetworkInstantiator.Add("Player", null, null, null, false);
		Assert.NotNull(NetworkInstantiator.Find("Player").preInstantiator);
		NetworkInstantiator.Remove("Player");
		// After Remove, Find throws rather than returning null.
		Assert.Throws<KeyNotFoundException>(() => NetworkInstantiator.Find("Player"));
	}
}
