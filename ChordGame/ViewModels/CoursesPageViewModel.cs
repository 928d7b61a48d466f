/*
 * Builds the courses list from remote configuration and downloads each course's banner in turn.
 * StartLoadingCourses cancels any earlier banner loop and creates a fresh cancellation source. On
 * the first call it fetches the remote config, builds Courses in the fetch callback and then
 * starts the banner loop; later calls reuse the list and only restart banner loading. StopLoading
 * cancels the running loop. ClickedActionCommand takes a row position, logs an analytics event and
 * runs that row's action.
 */
using System;
using System.IO;
using System.Net;
using ChordGame.Models;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading;
using Zendelix.Dto;
using Zendelix.Engine;
using Zendelix.Helper;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class CoursesPageViewModel : BaseViewModel
    {
        private Command<int> _clickedActionCommand;
        private ObservableCollection<OtherProductsItem> _courses;
        private CancellationTokenSource _cancellationTokenSource;

        public ObservableCollection<OtherProductsItem> Courses
        {
            get { return _courses; }
            set
            {
                _courses = value;
                OnPropertyChanged();
            }
        }

        public Command<int> ClickedActionCommand
            => _clickedActionCommand ?? (_clickedActionCommand = new Command<int>(ExecuteClickedActionCommand));

        public void StartLoadingCourses()
        {
            Analytics.TrackEvent(this, "courses_screen_opened");
            // An earlier banner loop is cancelled so that two loops never walk the same list at
            // once.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
            // Courses is built only once. If the fetch fails, it stays null and the next call
            // tries again.
            if (Courses == null)
            {
                RemoteConfig.Instance.Fetch(b =>
                {
                    if (!b)
                        return;
                    var courses = RemoteConfig.Instance.GetCourses();
                    // Id is the row's position, which matches the index ClickedActionCommand uses
                    // on Courses. A null course list gives an empty collection.
                    Courses = new ObservableCollection<OtherProductsItem>(courses?.Select((item, index) =>
                        new OtherProductsItem
                        {
                            Id = index, ZendelixId = item.Id, Name = item.Name, BannerSourceUrl = item.Banner,
                            ButtonText = Localization.GetString("details_label"), ClickedAction = () => Device.OpenUri(new Uri(item.Url))
                        }
                    ) ?? Enumerable.Empty<OtherProductsItem>());
                    // The token source field is read when the callback runs, so if
                    // StartLoadingCourses was called again in the meantime, the newest token is
                    // used.
                    StartLoadingBanners(_cancellationTokenSource.Token);
                    // The banner loop has already started at this point, and for an empty list it
                    // does nothing. Only the analytics event differs.
                    if (courses == null || !courses.Any())
                    {
                        Analytics.TrackEvent(this, "Courses_EmptyList");
                        return;
                    }
                    Analytics.TrackEvent(this, "Courses_List");
                });
                return;
            }
            StartLoadingBanners(_cancellationTokenSource.Token);
        }
        
        public void StopLoading()
        {
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// The loop awaits one download at a time. Cancellation is checked only before each item,
        /// so a download already in progress still finishes and its banner is applied.
        /// </summary>
        private async void StartLoadingBanners(CancellationToken token)
        {
            foreach (var product in Courses)
            {
                if (token.IsCancellationRequested)
                    break;
                // Rows that already have a banner are skipped, so a restarted loop picks up only
                // the ones still missing.
                if (product.BannerSource != null)
                    continue;
                byte[] data;
                // A WebClient is created and disposed for each download. A WebException leaves
                // that row without a banner and with its progress indicator still showing.
                try { using (var client = new WebClient()) data = await client.DownloadDataTaskAsync(product.BannerSourceUrl); } catch (WebException) { continue; } // offline: no banner
                // The factory makes a new stream over the same bytes on every call, so the image
                // can be read more than once.
                product.BannerSource = ImageSource.FromStream(() => new MemoryStream(data));
                product.ProgressVisible = false;
            }
        }

        private void ExecuteClickedActionCommand(int index)
        {
            // The index is a position in Courses and matches the Id assigned when the list was
            // built.
            var currentProduct = Courses[index];
            Analytics.TrackEvent(this, "courses_open", new Dictionary<string, object>
                {
                    {
                        "id", currentProduct.ZendelixId
                    }
                }
            );
            Courses[index].ClickedAction?.Invoke();
        }
    }
}
