/*
 * Wraps the platform IDisplayInfo service behind a shared instance and offers two ways to get a
 * font size: one value chosen per display size bucket, or a size computed from a scale factor.
 */
using Xamarin.Forms;
using Zendelix.Engine;

namespace ChordGame
{
    public class FontService
    {
        private static FontService instance;
        private readonly IDisplayInfo displayInfo;

        /// <summary>
        /// The instance is created on first access, and later reads return that same object.
        /// </summary>
        public static FontService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FontService();
                }

                return instance;
            }
        }

        public FontService()
        {
            this.displayInfo = DependencyService.Get<IDisplayInfo>();
        }

        public int GetFontSize(int def, int small, int normal, int large, int xlarge)
        {
            return displayInfo.GetValueForDisplaySize<int>(def, small, normal, large, xlarge);
        }

        public int GetFontSize(float scale)
        {
            return displayInfo.CalculateFontSize(scale);
        }
    }
}
