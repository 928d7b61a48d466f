/*
 * Uploads locally stored best scores to the online leaderboards and can wipe them locally. The
 * upload only goes ahead when the device is online, the profile is signed in and the server
 * answers a status request. It finds every GameBaseViewModel subclass by reflection and reads each
 * one's static board-id dictionary. Each entry maps a game type and instrument to a board id.
 * Services are resolved from the container on every call rather than held.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ChordGame
{
	using Zendelix.Helpers;
	using Zendelix.Services;

	public static class LeaderboardHelper
	{
		/// <summary>
		/// Because of the &amp;&amp; short-circuit, the server status request is only sent after
		/// the network and sign-in checks pass.
		/// </summary>
		public static async Task<bool> CanPost()
		{
			var networkService = Container.Instance.Resolve<INetworkService>();
			var profile = Container.Instance.Resolve<Zendelix.Engine.Profile>();

			var isOnlineAndSignedIn = networkService.IsNetworkConnected && profile.IsAuthenticated;

			var serviceClient = Container.Instance.Resolve<ServiceClient>();

			if (isOnlineAndSignedIn && await serviceClient.GetStatus() != null)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns void, so callers cannot await it. Scores are posted one after another, each
		/// awaited before the next.
		/// </summary>
		public static async void SyncLocalScores()
		{
			if (!await CanPost())
			{
				return;
			}

			var gameViewModelTypes = typeof(GameBaseViewModel)
				.Assembly.GetTypes()
				.Where(assemblyType => assemblyType.IsSubclassOf(typeof(GameBaseViewModel)))
				.ToArray();

			foreach (var gameViewModelType in gameViewModelTypes)
			{
				// Looked up by name and read with a null target, so only a static property counts.
				// Subclasses without it yield null and are skipped.
				var propertyInfo = gameViewModelType.GetProperty("AvailableLeaderBoardIdDictionary");
				var dictionaryObj = propertyInfo?.GetValue(null);
				if (dictionaryObj != null)
				{
					var dictionary = (System.Collections.Generic.Dictionary<LeaderBoardIdInfo, string>)dictionaryObj;
					foreach (var key in dictionary.Keys)
					{
						// A key with no instrument stands for every instrument, so each
						// instrument's local score is posted to that same board id.
						if (key.LeaderBoardInstrument == null)
						{
							foreach (Instrument instrument in Enum.GetValues(typeof(Instrument)))
							{
								await SyncSingleScore(key.LeaderBoardGameType, instrument, dictionary[key]);
							}

							continue;
						}

						await SyncSingleScore(key.LeaderBoardGameType, key.LeaderBoardInstrument.Value, dictionary[key]);
					}
				}
			}
		}

		private static async Task SyncSingleScore(GameType gameType, Instrument instrument, string boardId)
		{
			var result = App.GetUserScore(gameType, instrument);
			if (result != null)
			{
				var score = result.BestScore;

				// Only positive best scores are posted. The final flag is true only for the
				// MarathonStaff game type.
				if (score > 0)
				{
					await Container.Instance.Resolve<ServiceClient>().PostUserScore(boardId, score, gameType == GameType.MarathonStaff);
				}
			}
		}

		public static void ClearLocalScores()
		{
			foreach (Instrument currInstrument in Enum.GetValues(typeof(Instrument)))
			{
				foreach (GameType gameType in Enum.GetValues(typeof(GameType)))
				{
					// Every instrument and game type pair gets a null score, so the cleared data
					// covers the full grid of both enums.
					App.SetUserScore(gameType, currInstrument, null);
				}
			}
		}
	}
}
