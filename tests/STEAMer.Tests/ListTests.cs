/*
 * Checks the list that Show draws in panel1: sorting and the two filters, paging at 400 entries a
 * page, and the one- or two-column layout. Each change is applied by pressing button4.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static STEAMer.Tests.FormDriver;
using static STEAMer.Tests.SteamStub;

namespace STEAMer.Tests
{
    public class ListTests
    {
        /// <summary>
        /// Keeps only the first field of each row, the game name.
        /// </summary>
        static string[] Names(Form1 form)
        {
            return Rows(form).Select(row => row.Split('|')[0]).ToArray();
        }

        /// <summary>
        /// Chooses the sort key and direction, then presses button4 to redraw the list with them.
        /// </summary>
        static void Sort(Form1 form, string by, string order)
        {
            Get<ComboBox>(form, "comboBox1").SelectedItem = by;
            Get<ComboBox>(form, "comboBox2").SelectedItem = order;
            Get<Button>(form, "button4").PerformClick();
        }

        [Fact]
        public void Sort_and_filter_order_the_rows_and_keep_only_the_chosen_games()
        {
            using (new SteamStub(new[] { Game("Copper Road", 125, 2, 4), Game("Harbour Lights", 1250, 3, 3), Game("Quiet Orchard", 340, 0, 0),
                                         Game("Anchor Bay", 5, 1, 1), Game("Paper Kites", 61, 1, 3) }))
            using (var form = new Form1())
            {
                Show(form);
                Sort(form, "Playtime", "Ascending");
                // Playtimes of 5, 61, 125, 340 and 1250 minutes give this ascending order.
                Assert.Equal(new[] { "Anchor Bay", "Paper Kites", "Copper Road", "Quiet Orchard", "Harbour Lights" }, Names(form));
                // The first control is Anchor Bay's logo; it is the stub's fourth game, so its
                // appid is 4 and its logo name is l.
                Assert.Equal("http://media.steampowered.com/steamcommunity/public/images/apps/4/l.jpg",
                             ((PictureBox)Get<Panel>(form, "panel1").Controls[0]).ImageLocation);
                Get<CheckBox>(form, "cbOnlyAchieves").Checked = true;
                Sort(form, "Name", "Descending");
                // Only achievements drops Quiet Orchard, whose achievements are null.
                Assert.Equal(new[] { "Paper Kites", "Harbour Lights", "Copper Road", "Anchor Bay" }, Names(form));
                Get<CheckBox>(form, "cbOnly100").Checked = true;
                Sort(form, "Name", "Ascending");
                // Of the rest only Anchor Bay (1/1) and Harbour Lights (3/3) are complete.
                Assert.Equal(new[] { "Anchor Bay", "Harbour Lights" }, Names(form));
                Get<CheckBox>(form, "cbOnlyAchieves").Checked = false;
                Sort(form, "Name", "Ascending");
                // Every complete game has achievements, so clearing that filter changes nothing.
                Assert.Equal(new[] { "Anchor Bay", "Harbour Lights" }, Names(form));
            }
        }

        [Fact]
        public void Paging_shows_400_games_a_page_and_a_new_sort_returns_to_page_1()
        {
            // Game 000 to Game 399 have one achievement each; Game 400 has none.
            using (new SteamStub(Enumerable.Range(0, 401).Select(i => Game("Game " + i.ToString("000"), i, 1, i < 400 ? 1 : 0))))
            using (var form = new Form1())
            {
                Show(form);
                var side = Get<Label>(form, "lbSide");
                // 401 entries at 400 a page need two pages.
                Assert.Equal("1/2", side.Text);
                Assert.Equal(400, Rows(form).Count);
                Get<Button>(form, "button5").PerformClick();
                Assert.Equal("2/2", side.Text);
                // Page 2 holds only Game 400: 400 minutes read 6:40, and its number 401 continues
                // from page 1.
                Assert.Equal(new[] { "Game 400|playtime 6:40|no achievements||-|401" }, Rows(form));
                Get<Button>(form, "button6").PerformClick();
                Assert.Equal("1/2", side.Text);
                Assert.Equal("Game 000", Names(form)[0]);
                Get<Button>(form, "button5").PerformClick();
                Get<CheckBox>(form, "cbOnlyAchieves").Checked = true;
                Sort(form, "Playtime", "Descending");
                // The filter leaves 400 games, one page, and the new sort starts again at page 1
                // with Game 399, the longest playtime.
                Assert.Equal("1/1", side.Text);
                Assert.Equal(400, Rows(form).Count);
                Assert.Equal("Game 399", Names(form)[0]);
            }
        }

        [Fact]
        public void Columns_2_puts_the_second_entry_beside_the_first_from_the_next_redraw()
        {
            using (new SteamStub(new[] { Game("Anchor Bay", 5, 1, 1), Game("Paper Kites", 61, 1, 3) }))
            using (var form = new Form1())
            {
                Show(form);
                var panel = Get<Panel>(form, "panel1");
                Get<ToolStripMenuItem>(form, "menuItemColumns2").PerformClick();
                Get<Button>(form, "button4").PerformClick();
                // Control 7 is the second entry's first control: in two columns it sits 700 pixels
                // right of the first, on the same row.
                Assert.Equal(panel.Controls[0].Left + 700, panel.Controls[7].Left);
                Assert.Equal(panel.Controls[0].Top, panel.Controls[7].Top);
                Get<ToolStripMenuItem>(form, "menuItemColumns1").PerformClick();
                Get<Button>(form, "button4").PerformClick();
                Assert.Equal(panel.Controls[0].Left, panel.Controls[7].Left);
                Assert.Equal(panel.Controls[0].Top + 75, panel.Controls[7].Top);
            }
        }
    }
}
