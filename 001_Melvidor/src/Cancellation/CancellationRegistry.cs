/*
 * Keeps a map from string keys to CancellationTokenSource objects so that running operations can
 * be canceled by name. BeginOperation and BeginOperations create a source and register it, Cancel
 * signals it but leaves it registered, and Unregister or UnregisterAll signal it and then drop it.
 */
using System.Collections.Generic;
using System.Threading;
using CancelableOperations;

namespace Cancellation
{
	public class CancellationRegistry : ICancelableOperations
	{
		private readonly IDictionary<string, CancellationTokenSource> _cancellationTokenSources;

		public CancellationRegistry()
			: base()
		{
			_cancellationTokenSources = new Dictionary<string, CancellationTokenSource>();
		}

		public CancellationTokenSource BeginOperation(string key)
		{
			CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
			// Assigning through the indexer replaces any source already under this key without
			// canceling it, so the earlier source can no longer be reached by key.
			_cancellationTokenSources[key] = cancellationTokenSource;

			return cancellationTokenSource;
		}

		public CancellationTokenSource BeginOperations(List<string> keys)
		{
			// All the keys share this single source, so canceling through any one key cancels the
			// operations under every key in the list.
			CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
			foreach (string key in keys)
			{
				_cancellationTokenSources[key] = cancellationTokenSource;
			}

			return cancellationTokenSource;
		}

		public void Unregister(string key)
		{
			// The dictionary indexer throws KeyNotFoundException for a key that was never
			// registered or was already removed.
			_cancellationTokenSources[key]?.Cancel();
			_cancellationTokenSources.Remove(key);
		}

		public void UnregisterAll(List<string> keys)
		{
			foreach (string key in keys)
			{
				_cancellationTokenSources[key]?.Cancel();
				_cancellationTokenSources.Remove(key);
			}
		}

		public void Cancel(string key)
		{
			_cancellationTokenSources[key]?.Cancel();
		}

		/// <summary>
		/// Cancels each registered source and removes its key from the map.
		/// </summary>
		public void Reset()
		{
			foreach (var (key, value) in _cancellationTokenSources)
			{
				value.Cancel();
				_cancellationTokenSources.Remove(key);
			}
		}

		public bool IsCanceled(string key)
		{
			// True once the registered source has been canceled; a canceled source stays registered until
			// Unregister removes it.
			return _cancellationTokenSources.TryGetValue(key, out CancellationTokenSource cancellationTokenSource)
				&& cancellationTokenSource.IsCancellationRequested;
		}
	}
}
