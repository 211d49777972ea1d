using System;
using System.Windows.Controls;
using Microsoft.Phone.Controls.Primitives;

namespace GameTimerMango
{
    /// <summary>
    /// The whole numbers from Minimum to Maximum for a LoopingSelector. The roller loops, so the
    /// number after Maximum is Minimum, and the one before Minimum is Maximum.
    /// </summary>
    public class NumbersDataSource : ILoopingSelectorDataSource
    {
        private object selectedItem;

        public int Minimum { get; set; }
        public int Maximum { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public object GetNext(object relativeTo)
        {
            int next = (int)relativeTo + 1;
            return next > this.Maximum ? this.Minimum : next;
        }

        public object GetPrevious(object relativeTo)
        {
            int previous = (int)relativeTo - 1;
            return previous < this.Minimum ? this.Maximum : previous;
        }

        public object SelectedItem
        {
            // Until a number is picked, the roller stands at the Minimum.
            get { return selectedItem ?? this.Minimum; }
            set
            {
                object removed = this.SelectedItem;
                // Only a change is reported, so setting the same number again leaves the clock
                // and the stored time alone.
                if (object.Equals(removed, value))
                {
                    return;
                }
                selectedItem = value;
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, new SelectionChangedEventArgs(new object[] { removed }, new object[] { value }));
                }
            }
        }
    }
}
