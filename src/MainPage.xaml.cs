/*
 * Runs a countdown game timer on a phone page, with a roller-based time picker, a
 * minutes:seconds.tenths display, four score rollers and five saved preset times. All times are
 * whole numbers of tenths of a second. The picked minutes, seconds and tenths live in the App's
 * SetTime array and are folded into SetTicks, which SetClock copies into the running ClockTicks. A
 * DispatcherTimer drives ClockTick, which counts ClockTicks down by one, redraws through
 * RefreshClock, and at zero stops itself and buzzes or vibrates as toggled. Picker values, scores,
 * presets, toggle states and the remaining time are kept on the App object; the constructor reads
 * them back and OnNavigatedFrom writes the remaining time.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Audio;
using System.Windows.Threading;
using Microsoft.Xna.Framework;
using System.Windows.Resources;
using Microsoft.Devices;
using System.Windows.Controls.Primitives;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using Microsoft.Advertising;
using Microsoft.Advertising.Mobile.UI;



namespace GameTimerMango
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Set up a timer used to provide updates to the clock's "hands":
        DispatcherTimer myDispatcherTimer = new DispatcherTimer();

        // the variables of sounds for buzzer
        SoundEffect buzzerpyramid;
        SoundEffect buzzersotc;
        /// <summary>
        /// True when the phone runs the light theme, read from the platform's
        /// PhoneLightThemeVisibility resource. It picks blue text on light backgrounds and yellow
        /// on dark ones throughout the page.
        /// </summary>
        public bool IsLightTheme
        {
            get { return (Visibility)Application.Current.Resources["PhoneLightThemeVisibility"] == Visibility.Visible; }
        }

        /// <summary>
        /// Builds the page from the App's stored state. InitializeComponent must run first, because
        /// every control field used below is null until it has loaded the XAML and looked up the
        /// named elements.
        /// </summary>
        public MainPage()
        {
            // Initialize the UI
            InitializeComponent();
            

            // load sound files for the game timer
            StreamResourceInfo buzzerpyramidStream = Application.GetResourceStream(new Uri("Sounds/buzzerpyramid.wav", System.UriKind.Relative));
            // Both buzzer sounds are decoded once here from WAV files packed as application
            // resources, so ClockTick only has to play an already loaded effect.
            buzzerpyramid = SoundEffect.FromStream(buzzerpyramidStream.Stream);
            StreamResourceInfo buzzersotcStream = Application.GetResourceStream(new Uri("Sounds/buzzersotc.wav", System.UriKind.Relative));
            buzzersotc = SoundEffect.FromStream(buzzersotcStream.Stream);

            // Hooks a per-frame callback that keeps pumping the XNA dispatcher, because
            // SoundEffect playback in a Silverlight page needs FrameworkDispatcher.Update called
            // repeatedly, not just once at start-up.
            CompositionTarget.Rendering += this.CompositionTarget_Rendering;

            //Initialize the sound framework. This must be done before any XNA audio functions are used.
            // it is somehow needed to play the sounds with taps.
            FrameworkDispatcher.Update(); 

            // Binds the XAML to the shared view model; its data is loaded lazily in
            // MainPage_Loaded rather than here.
            DataContext = App.ViewModel;

            // MainPage_Loaded draws the clock and preset labels only once the visual tree is
            // ready.
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
            
            // Set values for what the time is set at
            SetTicks = (((App)Application.Current).SetTime[0] * 600) + (((App)Application.Current).SetTime[1] * 10) + ((App)Application.Current).SetTime[2];

            // The rollers are set to the stored minutes, seconds and tenths, so they show the same
            // time that SetTicks was just built from. For SetTime {2, 5, 3}, SetTicks is 2*600 +
            // 5*10 + 3 = 1253.
            MinutesSelector.DataSource.SelectedItem = ((App)Application.Current).SetTime[0];
            SecondsSelector.DataSource.SelectedItem = ((App)Application.Current).SetTime[1];
            TenthsSelector.DataSource.SelectedItem = ((App)Application.Current).SetTime[2];

            // The toggles and the four score rollers are restored from the App, so coming back to
            // the page shows the last choices.
            BuzzerOnOff.IsChecked = ((App)Application.Current).BuzzerOn;
            VibrateOnOff.IsChecked = ((App)Application.Current).VibrateOn;
            Player1ScoreSelector.DataSource.SelectedItem = ((App)Application.Current).Score[0];
            Player2ScoreSelector.DataSource.SelectedItem = ((App)Application.Current).Score[1];
            Player3ScoreSelector.DataSource.SelectedItem = ((App)Application.Current).Score[2];
            Player4ScoreSelector.DataSource.SelectedItem = ((App)Application.Current).Score[3];

            // initializes the color of the text for the labels of the Set Presets
            if (IsLightTheme)
            {
                ((SolidColorBrush)CurrentlySetLabel.Foreground).Color = Colors.Blue;
                ((SolidColorBrush)SaveCurrentTime.Foreground).Color = Colors.Blue;
            }
            else
            {
                ((SolidColorBrush)CurrentlySetLabel.Foreground).Color = Colors.Yellow;
                ((SolidColorBrush)SaveCurrentTime.Foreground).Color = Colors.Yellow;
            }
            // The "0#" format pads minutes and seconds to two digits, so SetTime {2, 5, 3} reads
            // "02:05.3". Tenths are a single digit and need no padding.
            SaveCurrentTime.Text = ((App)Application.Current).SetTime[0].ToString("0#") + ":"
                                 + ((App)Application.Current).SetTime[1].ToString("0#") + "."
                                 + ((App)Application.Current).SetTime[2].ToString();


            

            // TimeSpan(long) counts 100-nanosecond units, so 975300 is about 97.5 ms. Each Tick
            // takes exactly one tenth off ClockTicks however late it fires, so the countdown's
            // real pace follows this interval and the dispatcher's timing, not a clock reading.
            myDispatcherTimer.Interval = new TimeSpan(975300);
            // DispatcherTimer raises Tick on the UI thread, so ClockTick can change controls
            // directly.
            myDispatcherTimer.Tick += new EventHandler(ClockTick);

            
            // Initialize clock's time variables
            ClockTicks = ((App)Application.Current).SavedTicks;
        }

        /// <summary>
        /// Turning off idle detection keeps the screen from locking while the timer page is shown;
        /// OnNavigatedFrom turns it back on.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
        }
        
        /// <summary>
        /// Leaving the page stores the remaining tenths in App.SavedTicks, which the constructor
        /// reads back into ClockTicks, and restores idle detection. The timer itself is not stopped
        /// here.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            ((App)Application.Current).SavedTicks = ClockTicks;
            PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Enabled;
        }

        // Keeps the XNA framework dispatcher running for the sound effects
        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            // Runs once per rendered frame. XNA audio processes its queued sound work only when
            // FrameworkDispatcher.Update is called.
            FrameworkDispatcher.Update();
        }


        #region "Code to update the displays of the preset times"
        /// <summary>
        /// Redraws all five preset labels from App.SaveTime, whose entries hold tenths of a second.
        /// Each entry is split the same way RefreshClock splits ClockTicks: 1253 gives 1253/600 = 2
        /// minutes, 1253/10 % 60 = 125 % 60 = 5 seconds and 1253 % 10 = 3 tenths, shown as
        /// "02:05.3".
        /// </summary>
        private void RefreshSaves()
        {
            Save1Time.Text = (((App)Application.Current).SaveTime[0] / 600).ToString("0#")
                            + ":" + (((App)Application.Current).SaveTime[0] / 10 % 60).ToString("0#")
                            + "." + (((App)Application.Current).SaveTime[0] % 10).ToString();
            Save2Time.Text = (((App)Application.Current).SaveTime[1] / 600).ToString("0#")
                            + ":" + (((App)Application.Current).SaveTime[1] / 10 % 60).ToString("0#")
                            + "." + (((App)Application.Current).SaveTime[1] % 10).ToString();
            Save3Time.Text = (((App)Application.Current).SaveTime[2] / 600).ToString("0#")
                            + ":" + (((App)Application.Current).SaveTime[2] / 10 % 60).ToString("0#")
                            + "." + (((App)Application.Current).SaveTime[2] % 10).ToString();
            Save4Time.Text = (((App)Application.Current).SaveTime[3] / 600).ToString("0#")
                            + ":" + (((App)Application.Current).SaveTime[3] / 10 % 60).ToString("0#")
                            + "." + (((App)Application.Current).SaveTime[3] % 10).ToString();
            Save5Time.Text = (((App)Application.Current).SaveTime[4] / 600).ToString("0#")
                            + ":" + (((App)Application.Current).SaveTime[4] / 10 % 60).ToString("0#")
                            + "." + (((App)Application.Current).SaveTime[4] % 10).ToString();
        }
        /// <summary>
        /// Folds the three SetTime parts into one count of tenths: minutes weigh 600, seconds 10
        /// and tenths 1. Every selector handler calls this before SetClock, so SetTicks is current
        /// by the time it is copied.
        /// </summary>
        private void ComputeSetTicks()
        {
            SetTicks = (((App)Application.Current).SetTime[0] * 600) + (((App)Application.Current).SetTime[1] * 10) + ((App)Application.Current).SetTime[2];
        }
        /// <summary>
        /// Shows the currently picked time on the presets pivot and recolours its label for the
        /// theme, using the same format as the constructor. It is called after each selector change
        /// so the text matches SetTime.
        /// </summary>
        private void RefreshPresetSetTime()
        {
            if (IsLightTheme)
            {
                ((SolidColorBrush)CurrentlySetLabel.Foreground).Color = Colors.Blue;
                ((SolidColorBrush)SaveCurrentTime.Foreground).Color = Colors.Blue;
            }
            else
            {
                ((SolidColorBrush)CurrentlySetLabel.Foreground).Color = Colors.Yellow;
                ((SolidColorBrush)SaveCurrentTime.Foreground).Color = Colors.Yellow;
            }
            SaveCurrentTime.Text = ((App)Application.Current).SetTime[0].ToString("0#") + ":"
                                 + ((App)Application.Current).SetTime[1].ToString("0#") + "."
                                 + ((App)Application.Current).SetTime[2].ToString();

        }
        #endregion
        #region "Code to initiate time when page is first loaded etc."
        /// <summary>
        /// Loads the view model's data only once, guarded by IsDataLoaded. It then draws the clock
        /// from the ClockTicks value restored in the constructor, followed by the five preset
        /// labels.
        /// </summary>
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            if (!App.ViewModel.IsDataLoaded)
            {
                App.ViewModel.LoadData();
            }
            RefreshClock();
            RefreshSaves();
        }
        #endregion


        //Code for the clock

        int SetTicks;
        /// <summary>
        /// Both counters are in tenths of a second. SetTicks is the picked start value, and
        /// ClockTicks is what remains and is the only value ClockTick changes. Reset and selector
        /// changes copy SetTicks into ClockTicks through SetClock.
        /// </summary>
        int ClockTicks;

        // Update the clock display
        private void RefreshClock()
        {
            // Update the minutes, seconds, and tenths displays:
            MinutesBlock.Text = IsSecondsMode ? ((ClockTicks + 9) / 600).ToString("0#") : (ClockTicks / 600).ToString("0#");
            // In seconds mode (tenths hidden) 9 is added before dividing, here and for the minutes
            // above, so the display rounds up. For example, 41 tenths (4.1 s) shows (41+9)/10 = 5
            // seconds, while 40 shows 4. Likewise 599 shows 01:00 instead of 00:59, and only 0
            // shows all zeros. Outside seconds mode the parts are truncated.
            SecondsBlock.Text = IsSecondsMode ? ((ClockTicks + 9) / 10  % 60).ToString("0#") : (ClockTicks/10 % 60).ToString("0#");
            // Tenths are always computed, even while hidden. Below, all five parts turn red at
            // zero, and the start button is disabled then, so a countdown cannot be started with
            // nothing left.
            TenthsBlock.Text = (ClockTicks % 10).ToString();

            // Update colors (all are yellow, but turns red at 0):
            ((SolidColorBrush)MinutesBlock.Foreground).Color = ClockTicks == 0 ? Colors.Red : IsLightTheme ? Colors.Blue : Colors.Yellow;
            ((SolidColorBrush)ColonBlock.Foreground).Color = ClockTicks == 0 ? Colors.Red : IsLightTheme ? Colors.Blue : Colors.Yellow;
            ((SolidColorBrush)SecondsBlock.Foreground).Color = ClockTicks == 0 ? Colors.Red : IsLightTheme ? Colors.Blue : Colors.Yellow;
            ((SolidColorBrush)PeriodBlock.Foreground).Color = ClockTicks == 0 ? Colors.Red : IsLightTheme ? Colors.Blue : Colors.Yellow;
            ((SolidColorBrush)TenthsBlock.Foreground).Color = ClockTicks == 0 ? Colors.Red : IsLightTheme ? Colors.Blue : Colors.Yellow;

            // Update the button based on whether it's zero:
            StartPauseButton.IsEnabled = (ClockTicks == 0) ? false : true;
        }

        // Reset the time to the time selected at "Set" page
        private void SetClock()
        {
            // Copies the picked time into the countdown. Callers decide when to do this, so picker
            // changes do not disturb a running countdown.
            ClockTicks = SetTicks;
        }

        /// <summary>
        /// Timer handler, where each call removes one tenth. The stop test uses == 0, so it relies
        /// on ClockTicks being above zero when the timer starts; the disabled start button at zero
        /// and the reset handlers keep that true.
        /// </summary>
        public void ClockTick(Object sender, EventArgs e)
        {
            ClockTicks -= 1;
            RefreshClock();
            // Check if it's all done (time is 0):
            if (ClockTicks == 0)
            {
                // Stop:
                myDispatcherTimer.Stop();

                // Buzz, Vibrate, or both:
                if (BuzzerOnOff.IsChecked == true)
                {
                    // The switches are read from the controls at the moment time runs out, so a
                    // change made mid-countdown still takes effect.
                    buzzerpyramid.Play();
                }
                if (VibrateOnOff.IsChecked == true)
                {
                    // Vibrates the phone for one second through the default controller.
                    VibrateController vibration = VibrateController.Default;
                    vibration.Start(TimeSpan.FromMilliseconds(1000));
                }

                // Reset the UI:
                StartPauseButton.Content = "Start";
                ((SolidColorBrush)StartPauseButton.Background).Color = Colors.Green;
            }
        }
        /// <summary>
        /// Runs when the minutes data source's selection changes; the sender is the
        /// NumbersDataSource, not the selector. It stores the minutes in SetTime[0] and rebuilds
        /// SetTicks. It copies that into ClockTicks only while the timer is stopped, so turning a
        /// roller during a countdown changes the value used at the next reset but not the time now
        /// running.
        /// </summary>
        private void MinutesSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var s = sender as NumbersDataSource;
            // The unboxing cast expects the data source to hold int items.
            var selectednumber = (int)s.SelectedItem;

            ((App)Application.Current).SetTime[0] = selectednumber;
            ComputeSetTicks();
            if (myDispatcherTimer.IsEnabled == false)
            {
                SetClock();
            }
            RefreshClock();
            RefreshPresetSetTime();
            // Collapses the roller once a value has been picked.
            MinutesSelector.IsExpanded = false;
        }
        /// <summary>
        /// Same steps as the minutes handler, for seconds in SetTime[1].
        /// </summary>
        private void SecondsSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var s = sender as NumbersDataSource;
            var selectednumber = (int)s.SelectedItem;

            ((App)Application.Current).SetTime[1] = selectednumber;
            ComputeSetTicks();
            if (myDispatcherTimer.IsEnabled == false)
            {
                SetClock();
            }
            RefreshClock();
            RefreshPresetSetTime();
            SecondsSelector.IsExpanded = false;
        }
        /// <summary>
        /// Same steps as the minutes handler, for tenths in SetTime[2].
        /// </summary>
        private void TenthsSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var s = sender as NumbersDataSource;
            var selectednumber = (int)s.SelectedItem;

            ((App)Application.Current).SetTime[2] = selectednumber;
            ComputeSetTicks();
            if (myDispatcherTimer.IsEnabled == false)
            {
                SetClock();
            }
            RefreshClock();
            RefreshPresetSetTime();
            TenthsSelector.IsExpanded = false;
        }
        /// <summary>
        /// Keeps App.Score[0] in step with the first score roller so the score outlives the page.
        /// The next three handlers map rollers 2 to 4 onto Score[1] to Score[3], and none of them
        /// touches the timer.
        /// </summary>
        private void Player1ScoreSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var s = sender as NumbersDataSource;
            var selectednumber = (int)s.SelectedItem;

            ((App)Application.Current).Score[0] = selectednumber;
            Player1ScoreSelector.IsExpanded = false;
        }
        private void Player2ScoreSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var s = sender as NumbersDataSource;
            var selectednumber = (int)s.SelectedItem;

            ((App)Application.Current).Score[1] = selectednumber;
            Player2ScoreSelector.IsExpanded = false;
        }
        private void Player3ScoreSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var s = sender as NumbersDataSource;
            var selectednumber = (int)s.SelectedItem;

            ((App)Application.Current).Score[2] = selectednumber;
            Player3ScoreSelector.IsExpanded = false;
        }
        private void Player4ScoreSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var s = sender as NumbersDataSource;
            var selectednumber = (int)s.SelectedItem;

            ((App)Application.Current).Score[3] = selectednumber;
            Player4ScoreSelector.IsExpanded = false;
        }

        //code to execute when my custom time reset is manipulated, ie. pressed or swiped
        private void ResetButton_ManipulationStarted(object sender, System.Windows.Input.ManipulationStartedEventArgs e)
        {
            
            // Reset works in two phases. Pressing stops the timer and reloads ClockTicks from
            // SetTicks at once, and ManipulationCompleted restarts the timer on release if it had
            // been running. If the set time is zero, the caption goes back to "Start" here so the
            // release does not restart the timer. Otherwise the first tick would take ClockTicks
            // below zero, and the == 0 stop test would never match.
            myDispatcherTimer.Stop();
            SetClock();
            RefreshClock();
            if (SetTicks == 0)
            {
                StartPauseButton.Content = "Start";
                ((SolidColorBrush)StartPauseButton.Background).Color = Colors.Green;
            }
        }
        private void ResetButton_ManipulationCompleted(object sender, System.Windows.Input.ManipulationCompletedEventArgs e)
        {
            // The caption records whether the countdown was running before the press, since it
            // reads "Pause" only while started.
            if (StartPauseButton.Content.ToString() == "Pause")
            {
                myDispatcherTimer.Start();
            }
        }
        //Code to execute when my custom clock button is clicked
        private void StartPauseButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the timer. The caption and colour follow its state: "Pause" on blue while
            // counting, "Start" on green while stopped. ClockTick and the reset handler also set
            // the "Start" state.
            if (myDispatcherTimer.IsEnabled == true)
            {
                myDispatcherTimer.Stop();
                StartPauseButton.Content = "Start";
                ((SolidColorBrush)StartPauseButton.Background).Color = Colors.Green;
            }
            else
            {
                myDispatcherTimer.Start();
                StartPauseButton.Content = "Pause";
                ((SolidColorBrush)StartPauseButton.Background).Color = Colors.Blue;
            }
        }

        private void ResetRollers_Click(object sender, RoutedEventArgs e)
        {
            // Asks before clearing the rollers. On OK, only the three data sources' selections are
            // set to 0. This method never writes SetTime, SetTicks or the clock itself; the
            // SelectionChanged handlers above are where a roller value is turned into those.
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "Do you want to reset the time selector back to 00:00.0?",
                        "Reset time selector",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                MinutesSelector.DataSource.SelectedItem = 0;
                SecondsSelector.DataSource.SelectedItem = 0;
                TenthsSelector.DataSource.SelectedItem = 0;

            }
        }
        /// <summary>
        /// Holding a score roller asks before zeroing it. Score[0] is written by the roller's
        /// selection handler, not here, and players 2 to 4 follow the same pattern.
        /// </summary>
        private void Player1ScoreSelector_Hold(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                            "Do you want to reset Player / Team 1's score back to zero?",
                            "Reset Player / Team 1's score",
                            MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                Player1ScoreSelector.DataSource.SelectedItem = 0;

            }
        }
        private void Player2ScoreSelector_Hold(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                            "Do you want to reset Player / Team 2's score back to zero?",
                            "Reset Player / Team 2's score",
                            MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                Player2ScoreSelector.DataSource.SelectedItem = 0;

            }
        }
        private void Player3ScoreSelector_Hold(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                            "Do you want to reset Player / Team 3's score back to zero?",
                            "Reset Player / Team 3's score",
                            MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                Player3ScoreSelector.DataSource.SelectedItem = 0;

            }
        }
        private void Player4ScoreSelector_Hold(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                            "Do you want to reset Player / Team 4's score back to zero?",
                            "Reset Player / Team 4's score",
                            MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                Player4ScoreSelector.DataSource.SelectedItem = 0;

            }
        }

        /// <summary>
        /// Zeroes all four score rollers after a single confirmation. As with the single resets,
        /// the Score entries are written by the selection handlers.
        /// </summary>
        private void ResetScoresButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "Do you want to reset all of the scores back to zeroes?",
                        "Reset all scores",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                Player1ScoreSelector.DataSource.SelectedItem = 0;
                Player2ScoreSelector.DataSource.SelectedItem = 0;
                Player3ScoreSelector.DataSource.SelectedItem = 0;
                Player4ScoreSelector.DataSource.SelectedItem = 0;

            }
        }

        /// <summary>
        /// Clears the five presets to 0 tenths on OK. RefreshSaves runs even on Cancel, where it
        /// only redraws the unchanged labels.
        /// </summary>
        private void ResetSavesButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "Do you want to reset all of your saved times back to 00:00.0?",
                        "Reset saved times",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                // The 5 matches the five preset slots and their five labels in RefreshSaves.
                for (int i = 0; i < 5; i++)
                {
                    ((App)Application.Current).SaveTime[i] = 0;
                }
            }
            RefreshSaves();
        }

        /// <summary>
        /// After confirmation, stores the picked start time SetTicks in preset 1 and redraws the
        /// labels. It saves SetTicks rather than the remaining ClockTicks. Saves 2 to 5 write
        /// SaveTime[1] to SaveTime[4].
        /// </summary>
        private void Save1Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently saved time.",
                        "Save to Preset 1?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                ((App)Application.Current).SaveTime[0] = SetTicks;
                RefreshSaves();
            }
        }

        private void Save2Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently saved time.",
                        "Save to Preset 2?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                ((App)Application.Current).SaveTime[1] = SetTicks;
                RefreshSaves();
            }
        }

        private void Save3Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently saved time.",
                        "Save to Preset 3?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                ((App)Application.Current).SaveTime[2] = SetTicks;
                RefreshSaves();
            }
        }

        private void Save4Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently saved time.",
                        "Save to Preset 4?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                ((App)Application.Current).SaveTime[3] = SetTicks;
                RefreshSaves();
            }
        }

        private void Save5Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently saved time.",
                        "Save to Preset 5?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                ((App)Application.Current).SaveTime[4] = SetTicks;
                RefreshSaves();
            }
        }

        /// <summary>
        /// Splits preset 1 back into roller values: 1253 tenths gives minutes 2, seconds 5 and
        /// tenths 3. Only the rollers are set here, which leaves the selector handlers to update
        /// SetTime, SetTicks and a stopped clock. Loads 2 to 5 read SaveTime[1] to SaveTime[4].
        /// </summary>
        private void Load1Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently set time.",
                        "Load from Preset 1?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                MinutesSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[0] / 600;
                SecondsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[0] / 10 % 60;
                TenthsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[0] % 10;

            }
    
        }

        private void Load2Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently set time.",
                        "Load from Preset 2?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                MinutesSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[1] / 600;
                SecondsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[1] / 10 % 60;
                TenthsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[1] % 10;

            }
        }

        private void Load3Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently set time.",
                        "Load from Preset 3?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                MinutesSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[2] / 600;
                SecondsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[2] / 10 % 60;
                TenthsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[2] % 10;

            }
        }

        private void Load4Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently set time.",
                        "Load from Preset 4?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                MinutesSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[3] / 600;
                SecondsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[3] / 10 % 60;
                TenthsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[3] % 10;

            }
        }

        private void Load5Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult chooseToContinue = MessageBox.Show(
                        "This will replace the currently set time.",
                        "Load from Preset 5?",
                        MessageBoxButton.OKCancel);
            if (chooseToContinue == MessageBoxResult.OK)
            {
                MinutesSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[4] / 600;
                SecondsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[4] / 10 % 60;
                TenthsSelector.DataSource.SelectedItem = ((App)Application.Current).SaveTime[4] % 10;

            }
        }

        /// <summary>
        /// Opens the about page through the frame's navigation, so OnNavigatedFrom saves the
        /// remaining time on the way out.
        /// </summary>
        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/AboutPage.xaml", UriKind.RelativeOrAbsolute));
        }


        /// <summary>
        /// Tapping the house ad image opens the store's detail page for the application whose
        /// identifier is set below.
        /// </summary>
        private void HouseAdControl_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {

            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();
            marketplaceDetailTask.ContentIdentifier = "YOUR_MARKETPLACE_APP_ID";
            marketplaceDetailTask.ContentType = MarketplaceContentType.Applications;
            marketplaceDetailTask.Show();
        }
        /// <summary>
        /// When the ad control reports an error, it is hidden and the house image is shown in its
        /// place. AdRefreshed reverses this once an ad arrives, so after either event just one of
        /// the two is visible.
        /// </summary>
        private void adControl1_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            adControl1.Visibility = Visibility.Collapsed;
            HouseAdControl.Visibility = Visibility.Visible;
        }

        private void adControl1_AdRefreshed(object sender, EventArgs e)
        {
            HouseAdControl.Visibility = Visibility.Collapsed;
            adControl1.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Seconds mode means the tenths digit is hidden, which the double-tap handlers do by
        /// setting its opacity to 0. RefreshClock then rounds seconds up.
        /// </summary>
        public bool IsSecondsMode
        {
            get { return TenthsBlock.Opacity == 0; }

        }
        /// <summary>
        /// Double-tapping the minutes or the colon hides or shows both together by flipping opacity
        /// between 1 and 0. Only opacity changes, so the layout keeps their space.
        /// </summary>
        private void MinutesBlock_DoubleTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MinutesBlock.Opacity = MinutesBlock.Opacity == 1 ? 0 : 1;
            ColonBlock.Opacity = ColonBlock.Opacity == 1 ? 0 : 1;
        }

        private void ColonBlock_DoubleTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MinutesBlock.Opacity = MinutesBlock.Opacity == 1 ? 0 : 1;
            ColonBlock.Opacity = ColonBlock.Opacity == 1 ? 0 : 1;
        }

        /// <summary>
        /// Double-tapping the tenths or the period flips both between visible and hidden, which
        /// switches IsSecondsMode. The rounding change shows at the next RefreshClock, not at once.
        /// </summary>
        private void TenthsBlock_DoubleTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PeriodBlock.Opacity = PeriodBlock.Opacity == 1 ? 0 : 1;
            TenthsBlock.Opacity = TenthsBlock.Opacity == 1 ? 0 : 1;
        }

        private void PeriodBlock_DoubleTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PeriodBlock.Opacity = PeriodBlock.Opacity == 1 ? 0 : 1;
            TenthsBlock.Opacity = TenthsBlock.Opacity == 1 ? 0 : 1;
        }

        /// <summary>
        /// Copies the switch state into App.BuzzerOn, which the constructor reads back when the
        /// page is next created. ClockTick itself reads the switch directly.
        /// </summary>
        private void BuzzerOnOff_Click(object sender, RoutedEventArgs e)
        {

            ((App)Application.Current).BuzzerOn = (bool)BuzzerOnOff.IsChecked;

        }

        /// <summary>
        /// Same as the buzzer switch, for App.VibrateOn.
        /// </summary>
        private void VibrateOnOff_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).VibrateOn = (bool)VibrateOnOff.IsChecked;
        }

    }
}
