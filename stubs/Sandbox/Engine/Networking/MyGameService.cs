// Stand-in for the game's store service: active and owning nothing; only the caller's MarkDlcInstalled marks an add-on owned.
using System.Collections.Generic;

namespace Sandbox.Engine.Networking
{
	public static class MyGameService
	{
		private static readonly HashSet<uint> m_installedDlcs = new HashSet<uint>();

		public static MyStoreService Service { get; } = new MyStoreService();

		public static bool IsActive { get; set; } = true;

		public static bool IsDlcInstalled(uint dlcId)
		{
			return m_installedDlcs.Contains(dlcId);
		}

		/// <summary>
		/// A boot starts the store with nothing owned.
		/// </summary>
		public static void Init()
		{
			m_installedDlcs.Clear();
		}

		public static void MarkDlcInstalled(uint dlcId)
		{
			m_installedDlcs.Add(dlcId);
		}

		/// <summary>
		/// Nothing is owned, so no achievement is unlocked.
		/// </summary>
		public static MyAchievement GetAchievement(string achievementName, string statName, float maxValue)
		{
			return new MyAchievement();
		}
	}

	public class MyStoreService
	{
		public string ServiceName { get; set; } = "Store";
	}

	public class MyAchievement
	{
		public bool IsUnlocked { get; set; }
	}
}
