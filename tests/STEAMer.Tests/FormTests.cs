/*
 * Checks Form1's state when it first appears, the list panel's size after a resize, and two
 * handlers that no control raises, called by reflection. The last test loads a two-game player
 * from SteamStub, so Show's worker thread exists between the two handler calls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using STEAMer;
using Xunit;
using static STEAMer.Tests.FormDriver;
using static STEAMer.Tests.SteamStub;

namespace STEAMer.Tests
{
    public class FormTests
    {
        [Fact]
        public void Start_empties_the_labels_selects_the_default_order_and_hides_the_list_controls()
        {
            using (var form = new Form1())
            {
                form.Show();
                foreach (var label in new[] { "lbProgressStatus", "lbSide", "labelProfileName", "labelGamesTotal", "labelAchievments" })
                    Assert.Equal("", Get<Label>(form, label).Text);
                Assert.Equal("Percentage", Get<ComboBox>(form, "comboBox1").SelectedItem);
                Assert.Equal("Descending", Get<ComboBox>(form, "comboBox2").SelectedItem);
                foreach (var control in new[] { "button4", "button5", "button6", "comboBox1", "comboBox2", "cbOnly100", "cbOnlyAchieves" })
                    Assert.False(Get<Control>(form, control).Visible, control);
            }
        }

        [Fact]
        public void Resize_keeps_the_list_panel_inside_the_window()
        {
            using (var form = new Form1())
            {
                form.Show();
                form.Size = new Size(900, 800);
                Assert.Equal(new Size(860, 572), Get<Panel>(form, "panel1").Size);
            }
        }

        [Fact]
        public void Unwired_handlers_pause_only_a_running_worker_and_pair_each_name_with_its_own_playtime()
        {
            using (new SteamStub(new[] { Game("Long Haul", 40000, 0, 2), Game("Short Hop", 10, 2, 2) }))
            using (var form = new Form1())
            {
                var handler = typeof(Form1).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).ToDictionary(m => m.Name);
                form.Show();
                // Invoked before Show starts the worker, so it must leave the form usable with no
                // thread running.
                handler["button1_Click_3"].Invoke(form, new object[] { null, EventArgs.Empty });
                Show(form);
                handler["button1_Click_2"].Invoke(form, new object[] { null, EventArgs.Empty });
                var texts = Get<Panel>(form, "panel1").Controls.Cast<Control>().Select(c => c.Text).ToList();
                // Short Hop (2/2) comes first in the default percentage order; its 10 minutes read
                // as 0 hours.
                Assert.Equal(new[] { "Short Hop", "10 minut (0 godzin)" }, texts.Skip(1).Take(2));
                // 40000 minutes divided by 60 is 666.67, shown as 666 whole hours; after
                // button1_Click_2 this entry's name is control 6.
                Assert.Equal(new[] { "Long Haul", "40000 minut (666 godzin)" }, texts.Skip(6).Take(2));
            }
        }
    }
}
