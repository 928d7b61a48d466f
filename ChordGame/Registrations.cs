using Xamarin.Forms;

// The Android head's services for DependencyService and the renderers that carry no export of their own.
[assembly: Dependency(typeof(ChordGame.Services.Platform.JsonFileService))]
[assembly: Dependency(typeof(ChordGame.Droid.DisplayInfo))]
[assembly: Dependency(typeof(ChordGame.Droid.LinkAndShare))]
[assembly: Dependency(typeof(ChordGame.Droid.ScreenScale))]
[assembly: Dependency(typeof(ChordGame.Droid.Vibrator))]
[assembly: Dependency(typeof(ChordGame.SocialService))]
[assembly: ExportRenderer(typeof(ChordGame.EntryEx), typeof(ChordGame.Droid.ViewRenderers.EntryExRenderer))]
[assembly: ExportRenderer(typeof(ChordGame.CustomProgressBarView), typeof(ChordGame.Droid.CustomProgressBarViewRenderer))]
[assembly: ExportRenderer(typeof(ChordGame.Controls.GuitarChordFingeringWrapper), typeof(ChordGame.Droid.ViewRenderers.GuitarChordFingeringWrapperRenderer))]
