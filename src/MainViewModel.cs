namespace GameTimerMango
{
    /// <summary>
    /// The page's DataContext. MainPage loads it once; it holds no data of its own yet.
    /// </summary>
    public class MainViewModel
    {
        public bool IsDataLoaded { get; private set; }

        public void LoadData()
        {
            this.IsDataLoaded = true;
        }
    }
}
