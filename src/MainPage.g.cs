#pragma checksum "D:\_game timer mango 1_1_1\GameTimerMango1_1_1.0\MainPage.xaml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "8BC04A3E39FEC6A93E556CB65F695778"
#pragma warning disable 1591

namespace GameTimerMango {
    
    
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal Microsoft.Phone.Controls.PivotItem SetPivot;
        
        internal System.Windows.Controls.Grid SetGrid;
        
        internal Microsoft.Phone.Controls.Primitives.LoopingSelector MinutesSelector;
        
        internal Microsoft.Phone.Controls.Primitives.LoopingSelector SecondsSelector;
        
        internal Microsoft.Phone.Controls.Primitives.LoopingSelector TenthsSelector;
        
        internal System.Windows.Controls.StackPanel stackPanel2;
        
        internal System.Windows.Controls.Button ResetRollers;
        
        internal System.Windows.Controls.Button AboutButton;
        
        internal Microsoft.Phone.Controls.PivotItem PlayPivot;
        
        internal System.Windows.Controls.Grid PlayGrid;
        
        internal System.Windows.Controls.StackPanel stackPanel1;
        
        internal System.Windows.Controls.TextBlock MinutesBlock;
        
        internal System.Windows.Controls.TextBlock ColonBlock;
        
        internal System.Windows.Controls.TextBlock SecondsBlock;
        
        internal System.Windows.Controls.TextBlock PeriodBlock;
        
        internal System.Windows.Controls.TextBlock TenthsBlock;
        
        internal Microsoft.Phone.Controls.ToggleSwitch BuzzerOnOff;

        internal Microsoft.Phone.Controls.ToggleSwitch VibrateOnOff;

        internal System.Windows.Controls.TextBlock textBlock1;
        
        internal System.Windows.Controls.StackPanel stackPanel3;
        
        internal System.Windows.Controls.Button ResetButton;
        
        internal System.Windows.Controls.Button StartPauseButton;
        
        internal Microsoft.Phone.Controls.PivotItem ScorePivot;
        
        internal System.Windows.Controls.Grid ScoreGrid;
        
        internal Microsoft.Phone.Controls.Primitives.LoopingSelector Player1ScoreSelector;
        
        internal System.Windows.Controls.TextBlock textBlock2;
        
        internal Microsoft.Phone.Controls.Primitives.LoopingSelector Player2ScoreSelector;
        
        internal System.Windows.Controls.TextBlock textBlock4;
        
        internal Microsoft.Phone.Controls.Primitives.LoopingSelector Player3ScoreSelector;
        
        internal System.Windows.Controls.TextBlock textBlock3;
        
        internal Microsoft.Phone.Controls.Primitives.LoopingSelector Player4ScoreSelector;
        
        internal System.Windows.Controls.TextBlock textBlock5;
        
        internal System.Windows.Controls.Button ResetScoresButton;
        
        internal System.Windows.Controls.TextBlock InstructionBlock;
        
        internal Microsoft.Phone.Controls.PivotItem PresetsPivot;
        
        internal System.Windows.Controls.Grid PresetGrid;
        
        internal System.Windows.Controls.Button Load1Button;
        
        internal System.Windows.Controls.Button Save1Button;
        
        internal System.Windows.Controls.Button Load2Button;
        
        internal System.Windows.Controls.Button Save2Button;
        
        internal System.Windows.Controls.Button Load3Button;
        
        internal System.Windows.Controls.Button Save3Button;
        
        internal System.Windows.Controls.Button Load4Button;
        
        internal System.Windows.Controls.Button Save4Button;
        
        internal System.Windows.Controls.Button Load5Button;
        
        internal System.Windows.Controls.Button Save5Button;
        
        internal System.Windows.Controls.TextBlock CurrentlySetLabel;
        
        internal System.Windows.Controls.TextBlock SaveCurrentTime;
        
        internal System.Windows.Controls.TextBlock Save1Time;
        
        internal System.Windows.Controls.TextBlock Save2Time;
        
        internal System.Windows.Controls.TextBlock Save3Time;
        
        internal System.Windows.Controls.TextBlock Save4Time;
        
        internal System.Windows.Controls.TextBlock Save5Time;
        
        internal System.Windows.Controls.Button ResetSavesButton;
        
        internal System.Windows.Controls.StackPanel stackPanel4;
        
        internal Microsoft.Advertising.Mobile.UI.AdControl adControl1;
        
        internal System.Windows.Controls.Image HouseAdControl;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/GameTimerMango;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.SetPivot = ((Microsoft.Phone.Controls.PivotItem)(this.FindName("SetPivot")));
            this.SetGrid = ((System.Windows.Controls.Grid)(this.FindName("SetGrid")));
            this.MinutesSelector = ((Microsoft.Phone.Controls.Primitives.LoopingSelector)(this.FindName("MinutesSelector")));
            this.SecondsSelector = ((Microsoft.Phone.Controls.Primitives.LoopingSelector)(this.FindName("SecondsSelector")));
            this.TenthsSelector = ((Microsoft.Phone.Controls.Primitives.LoopingSelector)(this.FindName("TenthsSelector")));
            this.stackPanel2 = ((System.Windows.Controls.StackPanel)(this.FindName("stackPanel2")));
            this.ResetRollers = ((System.Windows.Controls.Button)(this.FindName("ResetRollers")));
            this.AboutButton = ((System.Windows.Controls.Button)(this.FindName("AboutButton")));
            this.PlayPivot = ((Microsoft.Phone.Controls.PivotItem)(this.FindName("PlayPivot")));
            this.PlayGrid = ((System.Windows.Controls.Grid)(this.FindName("PlayGrid")));
            this.stackPanel1 = ((System.Windows.Controls.StackPanel)(this.FindName("stackPanel1")));
            this.MinutesBlock = ((System.Windows.Controls.TextBlock)(this.FindName("MinutesBlock")));
            this.ColonBlock = ((System.Windows.Controls.TextBlock)(this.FindName("ColonBlock")));
            this.SecondsBlock = ((System.Windows.Controls.TextBlock)(this.FindName("SecondsBlock")));
            this.PeriodBlock = ((System.Windows.Controls.TextBlock)(this.FindName("PeriodBlock")));
            this.TenthsBlock = ((System.Windows.Controls.TextBlock)(this.FindName("TenthsBlock")));
            this.BuzzerOnOff = ((Microsoft.Phone.Controls.ToggleSwitch)(this.FindName("BuzzerOnOff")));
            this.VibrateOnOff = ((Microsoft.Phone.Controls.ToggleSwitch)(this.FindName("VibrateOnOff")));
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock1")));
            this.stackPanel3 = ((System.Windows.Controls.StackPanel)(this.FindName("stackPanel3")));
            this.ResetButton = ((System.Windows.Controls.Button)(this.FindName("ResetButton")));
            this.StartPauseButton = ((System.Windows.Controls.Button)(this.FindName("StartPauseButton")));
            this.ScorePivot = ((Microsoft.Phone.Controls.PivotItem)(this.FindName("ScorePivot")));
            this.ScoreGrid = ((System.Windows.Controls.Grid)(this.FindName("ScoreGrid")));
            this.Player1ScoreSelector = ((Microsoft.Phone.Controls.Primitives.LoopingSelector)(this.FindName("Player1ScoreSelector")));
            this.textBlock2 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock2")));
            this.Player2ScoreSelector = ((Microsoft.Phone.Controls.Primitives.LoopingSelector)(this.FindName("Player2ScoreSelector")));
            this.textBlock4 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock4")));
            this.Player3ScoreSelector = ((Microsoft.Phone.Controls.Primitives.LoopingSelector)(this.FindName("Player3ScoreSelector")));
            this.textBlock3 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock3")));
            this.Player4ScoreSelector = ((Microsoft.Phone.Controls.Primitives.LoopingSelector)(this.FindName("Player4ScoreSelector")));
            this.textBlock5 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock5")));
            this.ResetScoresButton = ((System.Windows.Controls.Button)(this.FindName("ResetScoresButton")));
            this.InstructionBlock = ((System.Windows.Controls.TextBlock)(this.FindName("InstructionBlock")));
            this.PresetsPivot = ((Microsoft.Phone.Controls.PivotItem)(this.FindName("PresetsPivot")));
            this.PresetGrid = ((System.Windows.Controls.Grid)(this.FindName("PresetGrid")));
            this.Load1Button = ((System.Windows.Controls.Button)(this.FindName("Load1Button")));
            this.Save1Button = ((System.Windows.Controls.Button)(this.FindName("Save1Button")));
            this.Load2Button = ((System.Windows.Controls.Button)(this.FindName("Load2Button")));
            this.Save2Button = ((System.Windows.Controls.Button)(this.FindName("Save2Button")));
            this.Load3Button = ((System.Windows.Controls.Button)(this.FindName("Load3Button")));
            this.Save3Button = ((System.Windows.Controls.Button)(this.FindName("Save3Button")));
            this.Load4Button = ((System.Windows.Controls.Button)(this.FindName("Load4Button")));
            this.Save4Button = ((System.Windows.Controls.Button)(this.FindName("Save4Button")));
            this.Load5Button = ((System.Windows.Controls.Button)(this.FindName("Load5Button")));
            this.Save5Button = ((System.Windows.Controls.Button)(this.FindName("Save5Button")));
            this.CurrentlySetLabel = ((System.Windows.Controls.TextBlock)(this.FindName("CurrentlySetLabel")));
            this.SaveCurrentTime = ((System.Windows.Controls.TextBlock)(this.FindName("SaveCurrentTime")));
            this.Save1Time = ((System.Windows.Controls.TextBlock)(this.FindName("Save1Time")));
            this.Save2Time = ((System.Windows.Controls.TextBlock)(this.FindName("Save2Time")));
            this.Save3Time = ((System.Windows.Controls.TextBlock)(this.FindName("Save3Time")));
            this.Save4Time = ((System.Windows.Controls.TextBlock)(this.FindName("Save4Time")));
            this.Save5Time = ((System.Windows.Controls.TextBlock)(this.FindName("Save5Time")));
            this.ResetSavesButton = ((System.Windows.Controls.Button)(this.FindName("ResetSavesButton")));
            this.stackPanel4 = ((System.Windows.Controls.StackPanel)(this.FindName("stackPanel4")));
            this.adControl1 = ((Microsoft.Advertising.Mobile.UI.AdControl)(this.FindName("adControl1")));
            this.HouseAdControl = ((System.Windows.Controls.Image)(this.FindName("HouseAdControl")));
        }
    }
}

#pragma warning restore 1591
