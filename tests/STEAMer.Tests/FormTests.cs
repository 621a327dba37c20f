using System.Drawing;
using System.Windows.Forms;
using STEAMer;
using Xunit;
using static STEAMer.Tests.FormDriver;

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
    }
}
