/*
 * Reacts to Android connectivity broadcasts by telling the Workspace the network is connected. It
 * does so only once a Workspace is registered and the network service reports a connection.
 */
using Android.App;
using Android.Content;
using Zendelix.Services;

namespace ChordGame.Droid
{
    [BroadcastReceiver]
    [IntentFilter(new[] { "android.net.conn.CONNECTIVITY_CHANGE" })]
    public class NetworkStateBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if(Container.Instance.HasService<Workspace>() && Container.Instance.Resolve<INetworkService>().IsNetworkConnected)
            {
                Container.Instance.Resolve<Workspace>().OnNetworkConnected(System.EventArgs.Empty);
            }
        }
    }
}
