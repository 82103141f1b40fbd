/*
 * Tests that Item raises PropertyChanged with the property's name for each real change, stays
 * silent when a value is reassigned, and stops notifying a removed handler.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Expression.Blend.SampleData.SampleDataSource;
using Xunit;

namespace WpfApplication156.Tests
{
    public class ItemTests
    {
        [Fact]
        public void RaisesPropertyChangedOnlyWhenAValueChanges()
        {
            var item = new Item();
            var raised = new List<string>();
            PropertyChangedEventHandler handler = (sender, e) => raised.Add(e.PropertyName);
            item.PropertyChanged += handler;

            item.Property1 = "a";
            item.Property2 = true;
            item.Property3 = "c";
            item.Property4 = "d";
            Assert.Equal(new[] { "Property1", "Property2", "Property3", "Property4" }, raised);

            raised.Clear();
            item.Property1 = "a";
            item.Property2 = true;
            item.Property3 = "c";
            item.Property4 = "d";
            Assert.Empty(raised);

            item.PropertyChanged -= handler;
            // A new value is used here so that silence can only come from the handler being
            // detached, not from the unchanged-value check.
            item.Property1 = "b";
            Assert.Empty(raised);
        }
    }
}
