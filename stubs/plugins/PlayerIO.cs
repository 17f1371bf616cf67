// Stand-in of the Player.IO client: there is no Player.IO service here, so Connect always fails
// through its error callback. Not Player.IO.
using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	public class PlayerIOError
	{
		public string Message = "Player.IO is not reachable here";
	}

	public class BuyItemInfo
	{
		public string ItemKey;
		public BuyItemInfo(string itemKey) { ItemKey = itemKey; }
	}

	public class PayVaultHistoryEntry
	{
		public object ProviderPrice;
	}

	public class VaultItem
	{
		public int GetInt(string property) { return 0; }
	}

	public class PayVault
	{
		/// <summary>
		/// The callbacks passed here are never called, while Player.IO calls them once its server
		/// answers.
		/// </summary>
		public void ReadHistory(uint page, uint pageSize, Action<PayVaultHistoryEntry[]> callback) { }
		public void Refresh(Action callback) { }
		public VaultItem First(string itemKey) { return null; }
		public void Consume(VaultItem[] items, Action callback) { }
	}

	public class Client
	{
		public PayVault PayVault { get; } = new PayVault();
	}

	public static class PlayerIO
	{
		public static void UnityInit(UnityEngine.MonoBehaviour behaviour) { }

		public static void Connect(string gameId, string connectionId, string userId, string auth, string partnerId,
			Dictionary<string, string> playerInsightSegments, Action<Client> successCallback, Action<PlayerIOError> errorCallback)
		{
			errorCallback(new PlayerIOError());
		}
	}
}
