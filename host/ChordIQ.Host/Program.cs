using System;
using System.IO;
using Xamarin.Forms;

namespace ChordIQ.Host
{
    // Does Android's part: data folder, the app's Context, the maker's server (stand-in), then MainActivity's
    // lifecycle. Prints each page shown; "quit" (or the end of stdin) stops the activity.
    public static class Program
    {
        public static int Main(string[] args)
        {
            Android.App.Application.DataDirectory = args.Length > 0 ? args[0] : Android.App.Application.DataDirectory;
            Android.App.Application.Context = new Android.App.Application();

            // Android's Personal folder (where JsonFileService keeps the libraries) is the app's own: .NET finds it at $HOME/Documents.
            Directory.CreateDirectory(Path.Combine(Android.App.Application.DataDirectory, "Documents"));
            Environment.SetEnvironmentVariable("HOME", Android.App.Application.DataDirectory);

            var server = new ChordIQServer.Server();
            server.Start();
            Zendelix.Services.ServiceClient.BaseUrl = server.BaseUrl;
            Console.WriteLine($"data: {Android.App.Application.DataDirectory}, server: {server.BaseUrl}");

            var activity = new ChordGame.Droid.MainActivity();
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();

            PrintShown(Xamarin.Forms.Application.Current.VisiblePage);
            Xamarin.Forms.Application.Current.PageAppearing += (sender, page) => Print(page);

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
            }

            activity.PerformPause();
            activity.PerformStop();
            activity.PerformDestroy();
            server.Stop();
            return 0;
        }

        // The page on screen and, inside navigation and tab pages, the pages they show.
        static void PrintShown(Page page)
        {
            while (page != null)
            {
                Print(page);
                page = page is NavigationPage navigation ? navigation.CurrentPage
                    : page is TabbedPage tabs ? tabs.CurrentPage
                    : null;
            }
        }

        static void Print(Page page)
        {
            Console.WriteLine($"page: {page.GetType().FullName} \"{page.Title}\"");
        }
    }
}
