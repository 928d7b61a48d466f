using System;
using System.Collections.Generic;
using System.IO;
using Zendelix.Dto;
using Zendelix.Services;

namespace Zendelix.Engine
{
    // The app's remote settings. The remote config service is not to be had, so the values come from the
    // data file shipped with the app (Resources/remote_config.json).
    public class RemoteConfig
    {
        private List<CourseDto> _courses;

        /// <summary>
        /// A single shared instance. Its courses stay null until a Fetch succeeds.
        /// </summary>
        public static RemoteConfig Instance { get; } = new RemoteConfig();

        public void Fetch(Action<bool> completed)
        {
            try
            {
                // The resource name is the default namespace plus the file name. If the name does
                // not match, the stream is null, StreamReader throws, and completed gets false.
                using (var stream = typeof(RemoteConfig).Assembly.GetManifestResourceStream("Zendelix.remote_config.json"))
                using (var reader = new StreamReader(stream))
                {
                    _courses = new ServiceStackSerializer().FromString<ConfigData>(reader.ReadToEnd()).Courses;
                }
                // completed runs synchronously on the caller's thread.
                completed(true);
            }
            catch (Exception ex)
            {
                Logger.Error("RemoteConfig.Fetch", ex);
                completed(false);
            }
        }

        public IList<CourseDto> GetCourses()
        {
            // Never null: an empty list comes back until a Fetch succeeds.
            return _courses ?? new List<CourseDto>();
        }

        private class ConfigData
        {
            public List<CourseDto> Courses { get; set; }
        }
    }
}
