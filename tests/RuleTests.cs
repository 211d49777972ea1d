/*
 * Checks two helpers apart from the app. The numbers data source steps with wraparound between
 * Minimum and Maximum and raises SelectionChanged only when the selected value actually changes.
 * The converter pads numbers to two digits and gives UnsetValue for text that is not a number.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace GameTimerMango.Tests
{
    public class RuleTests
    {
        [Fact]
        public void NumbersWrapAroundAndReportOnlyChanges()
        {
            NumbersDataSource numbers = new NumbersDataSource { Minimum = 0, Maximum = 9 };
            // With range 0 to 9, next of 9 wraps to 0, previous of 0 wraps to 9, and next of 4 is
            // 5.
            Assert.Equal(new object[] { 0, 9, 5 }, new[] { numbers.GetNext(9), numbers.GetPrevious(0), numbers.GetNext(4) });
            List<SelectionChangedEventArgs> changes = new List<SelectionChangedEventArgs>();
            numbers.SelectionChanged += (sender, e) => changes.Add(e);
            // Setting 0 raises nothing because the start value is already 0, the second 3 repeats
            // the value, so only the change to 3 counts.
            numbers.SelectedItem = 0;
            numbers.SelectedItem = 3;
            numbers.SelectedItem = 3;
            Assert.Single(changes);
            Assert.Equal(3, numbers.SelectedItem);
        }

        [Fact]
        public void ConverterPadsToTwoDigitsAndParsesOnlyNumbersBack()
        {
            IntToDoubleDigitStringConverter converter = new IntToDoubleDigitStringConverter();
            Assert.Equal("07", converter.Convert(7, typeof(string), null, CultureInfo.InvariantCulture));
            Assert.Equal("123", converter.Convert(123, typeof(string), null, CultureInfo.InvariantCulture));
            Assert.Equal(42, converter.ConvertBack("42", typeof(int), null, CultureInfo.InvariantCulture));
            // UnsetValue rather than an exception tells a binding that no value was produced, so
            // the source keeps its old value.
            Assert.Same(DependencyProperty.UnsetValue, converter.ConvertBack("", typeof(int), null, CultureInfo.InvariantCulture));
            Assert.Same(DependencyProperty.UnsetValue, converter.ConvertBack("4x", typeof(int), null, CultureInfo.InvariantCulture));
        }
    }
}
