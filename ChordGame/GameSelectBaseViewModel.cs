/*
 * Builds the game selection list as groups of game items, each bound to a command, and offers a
 * suggest-game command that logs an analytics event and then opens a feedback dialog. The
 * constructor creates commands before items, and items are built again whenever the app raises its
 * global-changes event. Subclasses extend both steps through the virtual methods.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using ChordGame.Models;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Zendelix.Dialogs;
using Zendelix.Helper;

namespace ChordGame
{
	public class GameSelectBaseViewModel : BaseViewModel
	{
		#region Fields

        protected readonly INavigationService _navigationService;
        protected ObservableCollection<GameGroup> _items = new ObservableCollection<GameGroup>();

        #endregion

        #region Init

        public GameSelectBaseViewModel( INavigationService navigationService )
        {
            if (navigationService == null) {
                throw new ArgumentNullException( "navigationService" );
            }
            _navigationService = navigationService;

            // Commands must exist first, because CreateItems passes SuggestGameCommand into a
            // GameItem, which would otherwise receive null.
            CreateCommands();
            CreateItems();

            // Re-runs CreateItems on every global change, and CreateItems adds to the current
            // _items.
            App.GlobalChangesApplied += ( sender, e ) => CreateItems();
        }        

        #endregion

        #region Properties

        public ObservableCollection<GameGroup> Items {
            get {
                return _items;
            }
            protected set {
                _items = value;
                OnPropertyChanged ( "Items" );
            }
        }

        public ICommand SuggestGameCommand { get; set; }

		#endregion

		#region Methods

        /// <summary>
        /// Wraps a plain action in a RelayCommand so subclasses can build items from lambdas.
        /// </summary>
        protected GameItem CreateNewItem ( string name, string automation_id, Action action ) {
            return new GameItem ( name, automation_id, new RelayCommand ( action ));
        }

        protected virtual void CreateCommands() {
            SuggestGameCommand = new RelayCommand( async () => {

                Analytics.TrackEvent ( this, "Suggest Game" );

                await SendFeedbackDialog.ShowDialog ( this, Navigation );

            } );
        }

        /// <summary>
        /// Adds one group with an empty title that holds the suggest-game item; overrides can add
        /// their own groups.
        /// </summary>
        protected virtual void CreateItems() {
            _items.Add ( 
                new GameGroup (
                    "",
                    new GameItem( AppResources.suggest_game, "suggest_game", SuggestGameCommand )
                 )
            );
        }

		#endregion

    }
}
