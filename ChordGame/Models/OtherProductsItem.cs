/*
 * View model for one entry in a list of other products, with a banner image, button text and a
 * click action.
 */
using System;
using Xamarin.Forms;

namespace ChordGame.Models
{
	public class OtherProductsItem : BaseModel
	{
		/// <summary>
		/// Starts as true. Only this property and BannerSource raise PropertyChanged, and they
		/// raise it on every set, even when the value has not changed.
		/// </summary>
		private bool _progressVisible = true;
		private ImageSource _bannerSource;


		public string Name
		{
			get;
			set;
		}

		public int Id
		{
			get;
			set;
		}

		public string ZendelixId
		{
			get;
			set;
		}

		public string BannerSourceUrl
		{
			get;
			set;
		}

		public ImageSource BannerSource
		{
			get => this._bannerSource;
			set
			{
				this._bannerSource = value;
				this.OnPropertyChanged( nameof(this.BannerSource) );
			}
		}

		public bool ProgressVisible
		{
			get => this._progressVisible;
			set
			{
				this._progressVisible = value;
				this.OnPropertyChanged( nameof(this.ProgressVisible) );
			}
		}

		public string ButtonText
		{
			get;
			set;
		}

		public Action ClickedAction
		{
			get;
			set;
		}
	}
}
