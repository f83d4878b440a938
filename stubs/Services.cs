// Stand-ins for the outside services the scripts call. None is rebuilt:
// - Social / GooglePlayGames: the sign-in signs in, and each achievement or score reported is recorded
//   and answered as taken; the screens asked for are recorded.
// - UnityEngine.Advertisements and AppLovin (ads): no ad is ever ready unless a test's own call makes
//   one ready and says how it ends.
// - UnityEngine.Purchasing (billing): the store answers unpaid; only a test's own call makes it pay.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback) { signedIn = true; callback(true); }
		}

		public static bool signedIn;
		/// <summary>What was reported or asked for, in order.</summary>
		public static List<string> reported = new List<string>();
		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress(string id, double progress, Action<bool> callback)
		{
			reported.Add("achievement " + id);
			callback(true);
		}
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reported.Add("score " + score + " to " + board);
			callback(true);
		}
		public static void ShowLeaderboardUI() { reported.Add("leaderboard screen"); }
		public static void ShowAchievementsUI() { reported.Add("achievements screen"); }
	}
}

namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static void Activate() { }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>Null: no ad is ready. Only a test sets it: one ad is ready and ends as said.</summary>
		public static ShowResult? next;
		public static void Initialize(string gameId) { }
		public static bool IsReady() { return next != null; }
		public static bool IsReady(string placement) { return next != null; }
		public static void Show(ShowOptions options) { Show(null, options); }
		public static void Show(string placement, ShowOptions options)
		{
			if (next == null) return;
			ShowResult result = next.Value;
			next = null;
			if (options != null && options.resultCallback != null) options.resultCallback(result);
		}
	}
}

public static class AppLovin
{
	/// <summary>Only a test sets it: one rewarded ad is ready.</summary>
	public static bool ready;
	public static void InitializeSdk() { }
	public static void LoadRewardedInterstitial() { }
	public static bool IsIncentInterstitialReady() { return ready; }
	public static void ShowRewardedInterstitial() { ready = false; }
}

namespace UnityEngine.Purchasing
{
	public class Product
	{
		public string id;
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	/// <summary>The billing service: it answers unpaid unless a test's own call sets paid.</summary>
	public static class Store
	{
		public static bool paid;
		public static List<string> asked = new List<string>();

		/// <summary>Asks the store for a product; a completed purchase is handed to onPaid.</summary>
		public static void InitiatePurchase(string productId, Action<PurchaseEventArgs> onPaid)
		{
			asked.Add(productId + (paid ? " paid" : " unpaid"));
			if (paid) onPaid(new PurchaseEventArgs { purchasedProduct = new Product { id = productId } });
		}
	}
}
