/*
 * UI tests drive the configurator window against a simulated reader. They check which panels show
 * at start, after a mode is chosen, and across an unplug and replug. They also check which reader
 * calls the simulator recorded. In every test the simulator is created before the window, and both
 * are disposed by nested using blocks. Controls are found by their form names, so renaming one
 * breaks these tests.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReaderConfigurator.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartWithTheReaderPlugged_ShowsTheStartScreenAndReadsTheSettings()
        {
            using (var sim = new SimReader())
            using (var window = new ProgramWindow())
            {
                // The start screen may appear later, so the test polls for it before checking
                // anything else.
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelStarter").Visible));
                Assert.True(window.Get<Button>("btnUSB").Visible && window.Get<Button>("btnWiegand").Visible);
                Assert.False(window.Get<Panel>("panelNotFound").Visible);
                string[] calls = sim.Calls();
                Assert.Contains(calls, c => c.StartsWith("cfg_get_beep_led"));
                // Exactly three format reads are expected at startup, not merely at least one.
                Assert.Equal(3, calls.Count(c => c.StartsWith("cfg_get_format")));
            }
        }

        [Fact]
        public void StartWithTheReaderUnplugged_ShowsTheNotFoundScreen()
        {
            // With plugged set to false, startup should end on the not-found panel instead.
            using (var sim = new SimReader(plugged: false))
            using (var window = new ProgramWindow())
            {
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelNotFound").Visible));
                Assert.False(window.Get<Panel>("panelStarter").Visible);
            }
        }

        [Theory]
        [InlineData("btnUSB", "panelUSB", "panelWiegand", "WorkMode_USB")]
        [InlineData("btnWiegand", "panelWiegand", "panelUSB", "WorkMode_Wiegand")]
        public void ChoosingAMode_ShowsTheConfiguratorWithThatModesPanel(string button, string shown, string hidden, string caption)
        {
            using (var sim = new SimReader())
            using (var window = new ProgramWindow())
            {
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelStarter").Visible));
                // The panel switch is asserted right after the click with no WaitFor, so it must
                // take effect synchronously.
                window.Click(button);
                Assert.True(window.Get<Panel>("panelConfigurator").Visible);
                Assert.False(window.Get<Panel>("panelStarter").Visible);
                Assert.True(window.Get<Control>(shown).Visible);
                Assert.False(window.Get<Control>(hidden).Visible);
                Assert.Equal(3, window.Get<TabControl>("tcMain").TabPages.Count);
                // The caption is read from MainForm's resources, so the test keeps working if the
                // text is localized.
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                Assert.Equal(resources.GetString(caption), window.Get<Label>("labelMode").Text);
            }
        }

        [Fact]
        public void UnpluggingAndPluggingTheReaderBack_ShowsNotFoundThenTheStartScreen()
        {
            using (var sim = new SimReader())
            using (var window = new ProgramWindow())
            {
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelStarter").Visible));
                window.Click("btnUSB");
                sim.Unplug();
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelNotFound").Visible));
                Assert.Contains(sim.Calls(), c => c.StartsWith("elrolia_detach"));
                sim.Plug();
                // Reconnecting passes 10000 where the other waits pass no second argument.
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelStarter").Visible, 10000));
                Assert.False(window.Get<Panel>("panelNotFound").Visible);
            }
        }
    }
}
