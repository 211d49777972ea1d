/*
 * Drives the whole app through the console host and then inspects what it left behind. Run can
 * delete the saved state file, feeds the given lines as console input, captures console output
 * into the output field, and blocks until the host returns. Afterwards the helpers read the live
 * page from Application.Current's RootFrame by element name, and the tests also check the app's
 * arrays, its flags and the captured text. Tests that call Run twice pass fresh as false the
 * second time so the next launch reads back the state the first run saved when it closed.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Primitives;
using Xunit;

// The app is one per process, as on the phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameTimerMango.Tests
{
    // Each test starts the app as `dotnet run --project stubs/PhoneHost` does and types its
    // lines: commands, and the answers to the confirm boxes. The end of the lines closes the app.
    public class AppTests
    {
        /// <summary>
        /// Holds only the text of the latest Run; a second Run replaces it, so output assertions
        /// after two runs see only the second launch.
        /// </summary>
        string output;

        /// <summary>
        /// When fresh is true the saved file is deleted so the launch starts from the defaults;
        /// when it is false the file is kept, so a run with no lines just relaunches and reloads
        /// it.
        /// </summary>
        void Run(bool fresh, params string[] lines)
        {
            if (fresh)
            {
                using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    store.DeleteFile("GameTimerState.xml");
                }
            }
            StringWriter screen = new StringWriter();
            // Each argument becomes one input line; with no arguments the input is empty, so the
            // app opens and closes at once.
            Console.SetIn(new StringReader(string.Join("\n", lines)));
            Console.SetOut(screen);
            // The page and Application.Current remain usable after this returns, which the helpers
            // below rely on.
            PhoneHost.Program.Run();
            output = screen.ToString();
        }

        static App CurrentApp { get { return (App)Application.Current; } }
        /// <summary>
        /// The cast to T throws if the name belongs to another element type; it assumes the frame
        /// is showing the page that holds the element.
        /// </summary>
        static T Element<T>(string name) { return (T)((FrameworkElement)CurrentApp.RootFrame.Content).FindName(name); }
        static string Text(string name) { return Element<TextBlock>(name).Text; }
        /// <summary>
        /// The three blocks are joined as minutes, seconds and tenths, e.g. "01", "02" and "3" give
        /// "01:02.3".
        /// </summary>
        static string Clock() { return Text("MinutesBlock") + ":" + Text("SecondsBlock") + "." + Text("TenthsBlock"); }
        /// <summary>
        /// The selected item comes back boxed, so tests compare it with object arrays or with int
        /// values through Assert.Equal.
        /// </summary>
        static object Roller(string name) { return Element<LoopingSelector>(name).DataSource.SelectedItem; }

        [Fact]
        public void LaunchRestoresTheSavedState()
        {
            // Each toggle line flips its switch, so the defaults of buzzer on and vibrate off
            // become off and on; "ok" confirms storing the set time in preset 2.
            Run(true, "MinutesSelector 1", "SecondsSelector 2", "TenthsSelector 3", "BuzzerOnOff", "VibrateOnOff",
                "Player3ScoreSelector 7", "Save2Button", "ok");
            Run(false);
            Assert.Equal("01:02.3", Clock());
            Assert.Equal(new object[] { 1, 2, 3 }, new[] { Roller("MinutesSelector"), Roller("SecondsSelector"), Roller("TenthsSelector") });
            Assert.Equal(new bool?[] { false, true }, new[] { Element<ToggleSwitch>("BuzzerOnOff").IsChecked, Element<ToggleSwitch>("VibrateOnOff").IsChecked });
            Assert.Equal(7, Roller("Player3ScoreSelector"));
            Assert.Equal("01:02.3", Text("Save2Time"));
            Assert.Contains("CurrentlySetLabel: Currently set: Yellow", output);
        }

        [Fact]
        public void WithNoSavedFileTheAppStartsFromTheDefaults()
        {
            Run(true);
            Assert.Equal("00:00.0", Clock());
            Assert.Equal(new bool?[] { true, false }, new[] { Element<ToggleSwitch>("BuzzerOnOff").IsChecked, Element<ToggleSwitch>("VibrateOnOff").IsChecked });
            // The array lengths show the shape of the state: three set-time parts, four player
            // scores and five presets.
            Assert.Equal(new int[3], CurrentApp.SetTime);
            Assert.Equal(new int[4], CurrentApp.Score);
            Assert.Equal(new int[5], CurrentApp.SaveTime);
        }

        [Fact]
        public void RollersSetTheTimeOfAStoppedClock()
        {
            Run(true, "SecondsSelector 2", "TenthsSelector 5");
            Assert.Equal("00:02.5", Clock());
            Assert.Equal("00:02.5", Text("SaveCurrentTime"));
            Assert.Contains("SecondsSelector: 02", output);
        }

        [Fact]
        public void ResetRollersGoesBackToZero()
        {
            Run(true, "MinutesSelector 4", "TenthsSelector 5", "ResetRollers", "ok");
            Assert.Equal("00:00.0", Clock());
            Assert.Equal(new int[3], CurrentApp.SetTime);
        }

        [Fact]
        public void ClockCountsDownToZeroThenBuzzesAndDisablesStart()
        {
            // A set time of 0.3 s runs out well within the 1.5 s wait; the second press then finds
            // the button disabled.
            Run(true, "TenthsSelector 3", "StartPauseButton", "wait 1.5", "StartPauseButton");
            Assert.Contains("StartPauseButton: [Pause] Blue", output);
            Assert.Equal("00:00.0", Clock());
            Assert.Equal(Colors.Red, ((SolidColorBrush)Element<TextBlock>("TenthsBlock").Foreground).Color);
            // Exactly one match shows the buzzer sounds once at zero and not again on the later
            // press.
            Assert.Single(Regex.Matches(output, @"\[sound\] plays"));
            Assert.DoesNotContain("[vibrate]", output);
            Button start = Element<Button>("StartPauseButton");
            Assert.False(start.IsEnabled);
            Assert.Equal("Start", start.Content);
        }

        [Fact]
        public void ResetReloadsAPausedClockAndLeavesItStopped()
        {
            // The 0.3 s wait after Reset shows that the reloaded 2.0 s stays still and does not
            // resume.
            Run(true, "SecondsSelector 2", "StartPauseButton", "wait 0.5", "StartPauseButton", "ResetButton", "wait 0.3");
            Assert.Equal("00:02.0", Clock());
            Assert.Equal("Start", Element<Button>("StartPauseButton").Content);
        }

        [Fact]
        public void ResetWhileRunningRestartsFromTheSetTime()
        {
            Run(true, "SecondsSelector 2", "StartPauseButton", "wait 1.2", "ResetButton", "wait 0.5");
            // This is the time left in tenths: reset at about 1.2 s restarts from 20, and 0.5 s
            // later about 15 should remain, so 10 to 19 leaves room for timer jitter.
            int left = int.Parse(Text("SecondsBlock")) * 10 + int.Parse(Text("TenthsBlock"));
            Assert.InRange(left, 10, 19);
            Assert.Equal("Pause", Element<Button>("StartPauseButton").Content);
        }

        [Fact]
        public void ASetTimeChangedWhileRunningWaitsForAResetAndZeroStopsThere()
        {
            // The running clock keeps counting from 3 s ("02" appears) although the set time
            // changed to 0; Reset then loads 0, which stops the clock and disables Start.
            Run(true, "SecondsSelector 3", "StartPauseButton", "SecondsSelector 0", "wait 0.3", "ResetButton");
            Assert.Contains("SecondsBlock: 02 Yellow", output);
            Assert.Equal("00:00.0", Clock());
            Assert.Equal("Start", Element<Button>("StartPauseButton").Content);
            Assert.False(Element<Button>("StartPauseButton").IsEnabled);
        }

        [Fact]
        public void TogglesChooseVibrationInsteadOfTheBuzzer()
        {
            Run(true, "BuzzerOnOff", "VibrateOnOff", "TenthsSelector 2", "StartPauseButton", "wait 1");
            Assert.False(CurrentApp.BuzzerOn);
            Assert.True(CurrentApp.VibrateOn);
            Assert.DoesNotContain("[sound]", output);
            Assert.Contains("[vibrate] 1.0 s", output);
        }

        [Fact]
        public void DoubleTapsHideTheMinutesAndTheTenthsWhichRoundsToSeconds()
        {
            // A double tap on the colon hides minutes and colon, and one on the period hides
            // period and tenths; the 0.1 s then shows as 00:01, rounded up to a whole second.
            Run(true, "ColonBlock double", "PeriodBlock double", "TenthsSelector 1");
            Assert.Equal(new double[] { 0, 0, 1, 0, 0 }, new[] { "MinutesBlock", "ColonBlock", "SecondsBlock", "PeriodBlock", "TenthsBlock" }.Select(name => Element<UIElement>(name).Opacity));
            Assert.Equal("00:01", Text("MinutesBlock") + ":" + Text("SecondsBlock"));
        }

        [Fact]
        public void ScoresResetOneByHoldAndAllByButton()
        {
            // Holding a score roller asks for confirmation and resets only that player.
            Run(true, "Player1ScoreSelector 5", "Player2ScoreSelector 6", "Player1ScoreSelector hold", "ok");
            Assert.Equal(new[] { 0, 6, 0, 0 }, CurrentApp.Score);
            // Scores from the first run were saved, so this run starts from 0, 6, 0, 0 before the
            // button clears all four and their rollers.
            Run(false, "Player4ScoreSelector 3", "ResetScoresButton", "ok");
            Assert.Equal(new int[4], CurrentApp.Score);
            Assert.Equal(0, Roller("Player2ScoreSelector"));
        }

        [Fact]
        public void PresetsSaveLoadAndReset()
        {
            Run(true, "MinutesSelector 2", "SecondsSelector 30", "TenthsSelector 5", "Save3Button", "ok",
                "ResetRollers", "ok", "Load3Button", "ok");
            Assert.Equal("02:30.5", Text("Save3Time"));
            Assert.Equal("02:30.5", Clock());
            Run(false, "ResetSavesButton", "ok");
            Assert.Equal(new int[5], CurrentApp.SaveTime);
            Assert.Equal("00:00.0", Text("Save3Time"));
        }

        [Fact]
        public void CancelOnAnyConfirmChangesNothing()
        {
            // Only the first Save1 is confirmed, storing 0.5 s in preset 1 (SaveTime holds tenths,
            // so 5); every later confirm is cancelled and must leave time, score and preset as
            // they were.
            Run(true, "TenthsSelector 5", "Save1Button", "ok", "Player1ScoreSelector 4", "SecondsSelector 7",
                "ResetRollers", "cancel", "Player1ScoreSelector hold", "cancel", "ResetScoresButton", "cancel",
                "Save1Button", "cancel", "Load1Button", "cancel", "ResetSavesButton", "cancel");
            Assert.Equal("00:07.5", Clock());
            Assert.Equal(4, CurrentApp.Score[0]);
            Assert.Equal(5, CurrentApp.SaveTime[0]);
            Assert.Equal("00:00.5", Text("Save1Time"));
        }

        [Fact]
        public void AboutOpensAndBackReturns()
        {
            Run(true, "AboutButton", "back");
            Assert.Contains("VersionBlock: Version 1.1.1", output);
            Assert.IsType<MainPage>(CurrentApp.RootFrame.Content);
        }

        [Fact]
        public void HouseAdReplacesTheFailedAdAndOpensTheStore()
        {
            Run(true, "HouseAdControl");
            Assert.Equal(Visibility.Collapsed, Element<UIElement>("adControl1").Visibility);
            Assert.Equal(Visibility.Visible, Element<UIElement>("HouseAdControl").Visibility);
            // The store page is not opened; the host only prints what it would open.
            Assert.Contains("[store] would open the detail page of Applications", output);
        }

        [Fact]
        public void ClosingSavesTheClocksTicksForTheNextLaunch()
        {
            // The clock is paused part way down, so the saved value differs from the 3.0 s set
            // time and the relaunch must show the paused value.
            Run(true, "SecondsSelector 3", "StartPauseButton", "wait 0.5", "StartPauseButton");
            string paused = Clock();
            Run(false);
            Assert.NotEqual("00:03.0", paused);
            Assert.Equal(paused, Clock());
        }

        [Fact]
        public void TheScreenStaysOnWhileMainPageIsShown()
        {
            Run(true, "AboutButton", "back");
            // The idle mode is disabled on entering the main page, enabled on the About page and
            // disabled again after going back.
            Assert.Equal(new[] { "Disabled", "Enabled", "Disabled" },
                Regex.Matches(output, @"UserIdleDetectionMode: (\w+)").Select(match => match.Groups[1].Value));
        }
    }
}
