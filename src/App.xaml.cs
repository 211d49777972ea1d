using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Xml.Serialization;
using Microsoft.Phone.Controls;

namespace GameTimerMango
{
    public partial class App : Application
    {
        // the file in the app's isolated storage that keeps the state between runs
        const string StateFileName = "GameTimerState.xml";

        private static MainViewModel viewModel = null;

        // everything that is saved: the set time, presets, scores, toggles and the clock's ticks
        GameTimerState state = new GameTimerState();

        /// <summary>
        /// A static ViewModel used by the views to bind against, made on first use.
        /// </summary>
        public static MainViewModel ViewModel
        {
            get
            {
                if (viewModel == null)
                {
                    viewModel = new MainViewModel();
                }
                return viewModel;
            }
        }

        public int[] SetTime { get { return state.SetTime; } set { state.SetTime = value; } }
        public int[] SaveTime { get { return state.SaveTime; } set { state.SaveTime = value; } }
        public int[] Score { get { return state.Score; } set { state.Score = value; } }
        public bool BuzzerOn { get { return state.BuzzerOn; } set { state.BuzzerOn = value; } }
        public bool VibrateOn { get { return state.VibrateOn; } set { state.VibrateOn = value; } }
        public int SavedTicks { get { return state.SavedTicks; } set { state.SavedTicks = value; } }

        /// <summary>
        /// The root frame of the phone application.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            // Initialize the lifetime events from App.xaml
            InitializeComponent();

            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
        }

        // Launching and Activated: load the saved state, or keep GameTimerState's defaults when
        // nothing was saved yet.
        private void Application_LoadState(object sender, EventArgs e)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(StateFileName))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(StateFileName, FileMode.Open))
                    {
                        state = (GameTimerState)new XmlSerializer(typeof(GameTimerState)).Deserialize(stream);
                    }
                }
            }
        }

        // Closing and Deactivated: save the state. MainPage hands its clock's ticks over in
        // OnNavigatedFrom, before this runs.
        private void Application_SaveState(object sender, EventArgs e)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                using (IsolatedStorageFileStream stream = store.CreateFile(StateFileName))
                {
                    new XmlSerializer(typeof(GameTimerState)).Serialize(stream, state);
                }
            }
        }
    }
}
