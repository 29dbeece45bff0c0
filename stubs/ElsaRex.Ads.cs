// A plain stand-in for the game's ad service (ElsaRex.Ads): no ad network is reached. By default an
// ad caches and is watched to the end; cachingError, skip and showingError, which only the example
// or a test sets, make caching fail with that error, the viewer skip, or the showing fail.
using System;
using UnityEngine;

namespace ElsaRex.Ads
{
	public class Ads : ManagerNativeInstance<Ads, AdSystem>
	{
		public void Log(string message)
		{
			Debug.Log(message);
		}
	}

	public class AdSystem
	{
		public RewardedAd rewarded = new RewardedAd();
	}

	public class RewardedAd
	{
		public event Action OnCachingCompleted;
		public event Action<AdData.Errors> OnCachingFailed;
		public event Action OnCompleted;
		public event Action OnSkipped;
		public event Action<AdData.Errors> OnFailed;

		public AdData.Errors? cachingError;
		public bool skip;
		public AdData.Errors? showingError;

		private bool _cached;

		public RewardedAd Cache()
		{
			_cached = cachingError == null;
			if (_cached)
			{
				OnCachingCompleted?.Invoke();
			}
			else
			{
				OnCachingFailed?.Invoke(cachingError.Value);
			}
			return this;
		}

		public void Show(bool flag)
		{
			if (!_cached)
			{
				return;
			}
			_cached = false;
			if (showingError != null)
			{
				OnFailed?.Invoke(showingError.Value);
			}
			else if (skip)
			{
				OnSkipped?.Invoke();
			}
			else
			{
				OnCompleted?.Invoke();
			}
		}
	}

	public static class AdData
	{
		public enum Errors
		{
			ERROR_NO_INTERNET,
			ERROR_NO_FILL
		}
	}
}
