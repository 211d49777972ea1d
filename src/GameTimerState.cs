/*
 * Holds a game timer's saved tick count, buzzer and vibrate flags and three integer arrays as
 * public read-write properties, so XmlSerializer can write the object out and rebuild it; the
 * parameterless constructor supplies the starting defaults.
 */
using System.Xml.Serialization;

namespace GameTimerMango
{
    /*
     *GameTimerStateクラス
     * 
     */
    [XmlRootAttribute]
    public class GameTimerState
    {
        public int SavedTicks { get; set; }
        public bool BuzzerOn { get; set; }
        public bool VibrateOn { get; set; }
        private int[] setTime;
        private int[] saveTime;
        private int[] score;
        public int[] SetTime { get { return setTime; } set { setTime = value; } }
        public int[] SaveTime { get { return saveTime; } set { saveTime = value; } }
        public int[] Score { get { return score; } set { score = value; } }

        public GameTimerState()
        {
            this.SavedTicks = 0;
            // A fresh state starts with the buzzer on and vibration off.
            this.BuzzerOn = true;
            this.VibrateOn = false;
            // These array lengths hold only until deserialization assigns arrays read from the
            // XML.
            setTime = new int[3];
            saveTime = new int[5];
            score = new int[4];
            for (int i = 0; i < 3; i++)
            {
                setTime[i] = 0;
            }
            for (int i = 0; i < 5; i++)
            {
                saveTime[i] = 0;
            }
            for (int i = 0; i < 4; i++)
            {
                saveTime[i] = 0;
            }
        }
    }
}
