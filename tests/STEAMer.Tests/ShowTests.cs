/*
 * Checks what Show loads from SteamStub: the profile and summary labels, the rows in the default
 * order, the play time statistics behind pictureBox1, and closing the form mid-load.
 * FormDriver.Show pumps messages until thread1 ends, so assertions read the finished form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static STEAMer.Tests.FormDriver;
using static STEAMer.Tests.SteamStub;

namespace STEAMer.Tests
{
    public class ShowTests
    {
        /// <summary>
        /// Done and total achievements add up to 6 of 12; Quiet Orchard's achievements are null and
        /// Northern Signal is never played.
        /// </summary>
        static readonly Tuple<string, int, int, int>[] Library = { Game("Harbour Lights", 1250, 3, 3), Game("Copper Road", 125, 2, 4),
            Game("Quiet Orchard", 340, 0, 0), Game("Northern Signal", 0, 0, 2), Game("Paper Kites", 61, 1, 3) };

        [Fact]
        public void Show_fills_the_profile_the_summary_and_the_list_and_shows_the_list_controls()
        {
            using (new SteamStub(Library))
            using (var form = new Form1())
            {
                // With cross-thread checks on, any control thread1 touches directly during the
                // load throws; the static setting is switched off again afterwards.
                Control.CheckForIllegalCrossThreadCalls = true;
                Show(form);
                Control.CheckForIllegalCrossThreadCalls = false;
                Assert.Equal("Test Player", Get<Label>(form, "labelProfileName").Text);
                Assert.Equal("games:  5", Get<Label>(form, "labelGamesTotal").Text);
                Assert.Equal("never played: 1", Get<Label>(form, "labelGamesNotPlayed").Text);
                Assert.Equal("100% games: 1", Get<Label>(form, "label100").Text);
                Assert.Equal("achievements: 6/12 (50%)", Get<Label>(form, "labelAchievments").Text);
                // Default order is percentage descending: 100%, 50%, 33%, 0%, then the game
                // without achievements; 1250 minutes read 20:50.
                Assert.Equal(new[] {
                    "Harbour Lights|playtime 20:50|done 3/3|to do 0|100%|1",
                    "Copper Road|playtime 2:05|done 2/4|to do 2|50%|2",
                    "Paper Kites|playtime 1:01|done 1/3|to do 2|33%|3",
                    "Northern Signal|playtime 0:00|done 0/2|to do 2|0%|4",
                    "Quiet Orchard|playtime 5:40|no achievements||-|5" }, Rows(form));
                foreach (var control in new[] { "button4", "button5", "button6", "comboBox1", "comboBox2", "cbOnly100", "cbOnlyAchieves" })
                    Assert.True(Get<Control>(form, control).Visible, control);
            }
        }

        [Fact]
        public void Show_of_a_library_without_achievements_reads_0_percent()
        {
            using (new SteamStub(new[] { Game("Quiet Orchard", 15, 0, 0), Game("Empty Shelf", 20, 0, -1) }))
            using (var form = new Form1())
            {
                Show(form);
                // With no achievements at all, 0 of 0 reads 0%, and an empty list reads as no
                // achievements, as null does.
                Assert.Equal("achievements: 0/0 (0%)", Get<Label>(form, "labelAchievments").Text);
                Assert.Equal("100% games: 0", Get<Label>(form, "label100").Text);
                Assert.Contains(Rows(form), row => row.StartsWith("Empty Shelf|playtime 0:20|no achievements||-|"));
            }
        }

        [Fact]
        public void Play_time_statistics_are_filled_and_shown_by_pictureBox1()
        {
            using (new SteamStub(Library))
            using (var form = new Form1())
            {
                Show(form);
                // 1250+125+340+0+61 = 1776 minutes, 29:36; 1776/4 played games = 444, 7:24; 1776/5
                // = 355.2, shown as 5:55.
                Assert.Equal("total play time: 29:36", Get<Label>(form, "labelTotalPlayTime").Text);
                Assert.Equal("average per played game: 7:24", Get<Label>(form, "labelAverageTimePerGame").Text);
                Assert.Equal("average per game: 5:55", Get<Label>(form, "labelAverageTimePerAllGames").Text);
                // Only Harbour Lights reaches 355 minutes; Quiet Orchard's 340 falls below.
                Assert.Equal("games at or above average: 1", Get<Label>(form, "labelAboveAverageTime").Text);
                Assert.Equal("games below average: 4", Get<Label>(form, "labelBelowAverageTime").Text);

                var icon = Get<PictureBox>(form, "pictureBox1");
                var panel = Get<Panel>(form, "panel2");
                Assert.True(icon.Visible && icon.Enabled);
                // Control.OnClick raises Click as a user's click would.
                var click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                click.Invoke(icon, new object[] { EventArgs.Empty });
                Assert.Equal(294, panel.Height);
                // A lower child index puts panel2 in front of comboBox1, so the expanded panel is
                // not hidden behind the list controls.
                Assert.True(form.Controls.GetChildIndex(panel) < form.Controls.GetChildIndex(Get<ComboBox>(form, "comboBox1")));
                click.Invoke(icon, new object[] { EventArgs.Empty });
                // A second click folds panel2 back to 94.
                Assert.Equal(94, panel.Height);
            }
        }

        [Fact]
        public void Closing_while_Show_loads_stops_the_worker()
        {
            using (new SteamStub(Enumerable.Range(0, 300).Select(i => Game("Game " + i, i, 1, 2))))
            using (var form = new Form1())
            {
                Press_show(form);
                // Waits until the worker reports loading the profile, so Close happens mid-load.
                while (!Get<Label>(form, "lbProgressStatus").Text.StartsWith("Loading profile"))
                    Application.DoEvents();
                var worker = Get<Thread>(form, "thread1");
                form.Close();
                // IsAlive is read right after Close; Abort then ends a still running thread so it
                // outlives no test.
                var alive = worker.IsAlive;
                worker.Abort();
                Assert.False(alive);
            }
        }
    }
}
