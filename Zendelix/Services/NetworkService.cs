/*
 * Reports connectivity by asking the operating system whether any network connection is available.
 */
using System.Net.NetworkInformation;

namespace Zendelix.Services
{
    public class NetworkService : INetworkService
    {
        public bool IsNetworkConnected => NetworkInterface.GetIsNetworkAvailable();
    }
}
