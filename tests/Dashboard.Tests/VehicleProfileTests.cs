using System;
using System.Windows.Forms;
using App.Search;
using Contacts;
using WelmeBex;
using WelmeBex.Resources.General;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// Part 007's vehicle panels as their hosts see them.
    /// </summary>
    public class VehicleProfileTests
    {
        [Fact]
        public void SelectionPanelOffersChangeThenConnect()
        {
            using (var panel = new VehicleSelectionPanel())
            {
                Assert.Equal(Strings.SelectDiagnosticNetworkCaption, ((IHasDisplayOptions)panel).TitleText);
                Button[] buttons = panel.GetButtons();
                Assert.Equal(new[] { Strings.ChangeVehicleCaption, Strings.ConnectToNewVehicleCaption },
                    Array.ConvertAll(buttons, b => b.Text));
            }
        }

        [Fact]
        public void SelectorShowsAStoredSessionsTimeAndKeepsItsButtonOff()
        {
            using (var selector = new VehicleSelectorControl())
            {
                Assert.False(((IEnablesButton)selector).ButtonEnabled);
                Assert.Equal(Strings.SelectStoredItemCaption, ((IHasDisplayOptions)selector).TitleText);
                Assert.NotNull(((IHasDisplayOptions)selector).Icon);
            }

            var session = new StoredSession();
            var node = new ItemTreeNode(session, false);
            Assert.Equal(session.GetTimeStamp().ToShortTimeString(), node.Text);
            Assert.Same(session, node.Item);
        }

        private class StoredSession : IStoredItem
        {
            public string GetFileName() { return "trip.xml"; }
            public DateTime GetTimeStamp() { return new DateTime(2020, 5, 1, 14, 30, 0); }
        }
    }
}
