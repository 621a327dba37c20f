/*
 * Loads a Steam profile's owned games and achievement counts on a background thread, then shows
 * them as a paged, sortable list of logo rows. button3_Click starts run_thread. run_thread fills
 * the header through steam_profile, then steam_profile_games builds dtGames with one HTTP request
 * per game, writes the summary labels and renders page 1. The worker reaches the controls only
 * through label_fullfil, panel1_clear, panel1_control_add and Invoke. Sorting, filtering and
 * paging re-render from dtGames using the shared sortMode, page indexes and iColumns, so they need
 * a finished load, and activate_controls keeps their controls hidden until then.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.Threading;
using System.Data.SqlClient;

namespace STEAMer
{
    public partial class Form1 : Form
    {
        System.Collections.ArrayList gamesList = new System.Collections.ArrayList();
        /// <summary>
        /// Holds one row per owned game. steam_profile_games replaces it on every load, and
        /// steam_show_games_list reads it through a new DataView on each render.
        /// </summary>
        DataTable dtGames;
        /// <summary>
        /// The loading and rendering loops check this flag; when it is true they stop early, and
        /// the final list render and control activation are skipped.
        /// </summary>
        bool threadAbort;
        /// <summary>
        /// Set true once steam_profile_games reaches its end, and again in run_thread when both
        /// loading calls have returned.
        /// </summary>
        bool threadAbortCanExit;
        /// <summary>
        /// Pixel offset used by pictureBox1_Click. The click flips its sign, so clicks alternate
        /// between expanding panel2 by 200 px and collapsing it back.
        /// </summary>
        int panelChangePosition = 200;
        /// <summary>
        /// One-based number of the page shown now. steam_show_games_list resets it to 1 when asked,
        /// and the arrow buttons move it between 1 and iGameViewSideIndexMax.
        /// </summary>
        int iGameViewSideIndexCurrent = 1;
        /// <summary>
        /// Page count of the last render, recalculated from the filtered row count every time the
        /// list is drawn.
        /// </summary>
        int iGameViewSideIndexMax = 1;
        /// <summary>
        /// DataView.Sort expression of the last render. The page buttons reuse it so that turning
        /// pages keeps the order. The default matches the Percentage and Descending choices that
        /// Form1_Load selects.
        /// </summary>
        string sortMode = "achiev_percentage DESC, name ASC";
        /// <summary>
        /// Either 1 or 2, set from the View &gt; Columns menu. It is read only when the list is
        /// rendered, so a change shows on the next sort or page turn.
        /// </summary>
        int iColumns = 1;

        private struct steamGames : IComparable
        {
            public string appid;
            public string name;
            public string playtime_forever;
            public string img_icon_url;
            public string img_logo_url;
            public steamGames(string appid, string name, string playtime_forever, string img_icon_url, string img_logo_url)
            {
                this.appid = appid;
                this.name = name;
                this.playtime_forever = playtime_forever;
                this.img_icon_url = img_icon_url;
                this.img_logo_url = img_logo_url;
            }
            /// <summary>
            /// Orders by playtime_forever, largest first: for example, this game at 30 against
            /// another at 90 returns 1, placing the 90 first. Equal playtimes return -1, never 0.
            /// Both values go through Convert.ToInt32, so a non-numeric string throws.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (Convert.ToInt32(((steamGames)obj).playtime_forever) > Convert.ToInt32(playtime_forever))
                    return 1;
                return -1;
            }
        }
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the header for the single steamid fixed in the URL. This runs on the UI thread, so
        /// the form waits for the download.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string avatar_s = "http://api.steampowered.com/ISteamUser/GetPlayerSummaries/v0002/?key=YOUR_STEAM_API_KEY&steamids=76561190000000000&format=xml";

            steam_profile(avatar_s);
        }

        /// <summary>
        /// Downloads the player summary XML and reads personaname and avatarmedium from the first
        /// child of the root's first child, the first player entry. If that entry is absent, the
        /// exception reaches run_thread, which reports it, and the games are not loaded.
        /// </summary>
        private void steam_profile(string url)
        {
            Uri fileurl = new Uri(url);

            WebClient wc = new WebClient();
            XmlDataDocument doc = new XmlDataDocument();
            // With no resolver, parsing the response never fetches external resources it
            // references.
            doc.XmlResolver = null;

            doc.LoadXml(wc.DownloadString(fileurl));

            string profile_name = doc.DocumentElement.ChildNodes[0].ChildNodes[0].SelectSingleNode("personaname").InnerText;
            label_fullfil(labelProfileName,profile_name);
            // The avatar URL is handed to the PictureBox on the UI thread, and the PictureBox
            // loads the image from that URL itself.
            pbProfile.Invoke(new Action<string>(_url => pbProfile.ImageLocation = _url), doc.DocumentElement.ChildNodes[0].ChildNodes[0].SelectSingleNode("avatarmedium").InnerText);
        }


        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself through Invoke,
        /// which is synchronous, so the caller waits until the label text is set.
        /// </summary>
        private void label_fullfil(Label _label, string _string)
        {
            if (_label.InvokeRequired)
            {
                _label.Invoke(new Action<Label, string>(label_fullfil), _label, _string);
            }
            else
            {
                _label.Text = _string;
            }
            
        }
        /// <summary>
        /// Same marshaling pattern as label_fullfil, so a render running on the worker thread can
        /// empty panel1.
        /// </summary>
        private void panel1_clear()
        {
            if (panel1.InvokeRequired)
            {
                panel1.Invoke(new Action(panel1_clear));
            }
            else
            {
                panel1.Controls.Clear();
            }
        }
        /// <summary>
        /// Adds one control to panel1 on the UI thread. A render calls this once per control, so
        /// each call is a separate synchronous round trip when the worker thread is rendering.
        /// </summary>
        private void panel1_control_add(Control _control)
        {
            if (panel1.InvokeRequired)
            {
                panel1.Invoke(new Action<Control>(panel1_control_add), _control);
            }
            else
            {
                panel1.Controls.Add(_control);
            }
        }
        /// <summary>
        /// Runs on the worker thread. It downloads the owned-games list for the steamID in textBox1
        /// and fills dtGames with the basic columns while summing playtimes. It then asks
        /// steam_profile_achievments about each game in turn, fills the achievement columns and
        /// sorts each game against the played-game average. Finally it writes every summary label
        /// and, unless aborted, renders page 1 and enables the sort and page controls.
        /// </summary>
        private void steam_profile_games()
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            Uri fileurl = new Uri("http://api.steampowered.com/IPlayerService/GetOwnedGames/v0001/?key=YOUR_STEAM_API_KEY&steamid=" + textBox1.Text + "&format=xml&include_appinfo=1");

            WebClient wc = new WebClient();

            int game_count = 0;
            int playtime_forever_total = 0;
            int playtime_forever_game_count_0 = 0;
            int achievComplete = 0;
            int achievComplete_count = 0;
            int achievTotal_count = 0;
            int playtime_forever_game_count_sm = 0;         //średni czas poświęcony na grę
            int playtime_forever_game_count_gr = 0;         //więcej niż średni czas jaki gracze spędzają na grze
            int playtime_forever_game_count_lt = 0;         //mniej niż średni czas jaki gracze spędzają na grze
            // Average over every owned game, unplayed ones included, as opposed to
            // playtime_forever_game_count_sm, which skips them.
            int playtime_forever_game_count_all = 0;

            // Cycled by row index so that the progress text keeps changing between per-game
            // requests.
            string[] progress_dots = 
            {
                ".", ".." , "..."
            };
            xd.LoadXml(wc.DownloadString(fileurl));

            //tGames
            dtGames = new DataTable("tGames");
            // A fresh table on each load means the sort and page buttons only ever see the latest
            // profile. The achiev_* columns stay DBNull until the second loop fills them.
            dtGames.Columns.Add("appid", typeof(string));
            dtGames.Columns.Add("name", typeof(string));
            dtGames.Columns.Add("playtime_forever", typeof(int));
            dtGames.Columns.Add("image_icon_url", typeof(string));
            dtGames.Columns.Add("image_logo_url", typeof(string));
            dtGames.Columns.Add("achiev_total", typeof(int));
            dtGames.Columns.Add("achiev_done", typeof(int));
            dtGames.Columns.Add("achiev_todo", typeof(int));
            dtGames.Columns.Add("achiev_percentage", typeof(int));

            // The games element is taken by position as the root's second child, so this depends
            // on the element order of the response.
            foreach (XmlNode loop_tn in xd.DocumentElement.ChildNodes[1].ChildNodes)
            {
                if (threadAbort)
                    break;
                // Five values fill the first five columns in order; the playtime text is converted
                // to the int column by the DataTable.
                dtGames.Rows.Add(
                    loop_tn.SelectSingleNode("appid").InnerText,
                    loop_tn.SelectSingleNode("name").InnerText,
                    loop_tn.SelectSingleNode("playtime_forever").InnerText,
                    loop_tn.SelectSingleNode("img_icon_url").InnerText,
                    loop_tn.SelectSingleNode("img_logo_url").InnerText);

                // Playtimes are summed as minutes, the unit time_format assumes when the totals
                // are displayed.
                playtime_forever_total += Convert.ToInt32(loop_tn.SelectSingleNode("playtime_forever").InnerText);
                game_count++;

                if (loop_tn.SelectSingleNode("playtime_forever").InnerText == "0")
                    playtime_forever_game_count_0++;
            }
            //średni czas poświęcony na grę spośród tych które uruchamiałem
            if (game_count - playtime_forever_game_count_0 > 0)
                playtime_forever_game_count_sm = playtime_forever_total / (game_count - playtime_forever_game_count_0);   
            // Both averages use integer division. For example, playtimes 0, 60 and 120 give a
            // total of 180: 180 / 2 played games = 90 for the played average, and 180 / 3 = 60
            // over all games. With no games, both stay 0.
            if (game_count > 0)
                playtime_forever_game_count_all = playtime_forever_total / game_count;

            gamesList.Sort();

            // Each pass makes one blocking web request, so a large library takes one round trip
            // per game. The flag is checked before each request.
            for (int i = 0; i < dtGames.Rows.Count; i++)
            {
                if (threadAbort)
                    break;
                // For example, with 10 games the fifth row (i = 4) shows 5 * 100 / 10 = 50%
                // followed by "..", since 4 % 3 is 1. game_count is at least 1 here, because rows
                // exist.
                label_fullfil(lbProgressStatus, "Loading profile: " + ((i + 1) * 100/ game_count).ToString() + "%" + progress_dots[i % 3]);                

                // The failure text contains no ';', so it splits into a single element. The &&
                // below only reads element [1] after element [0] has been ruled out as that text.
                string[] split_achievments = steam_profile_achievments(dtGames.Rows[i]["appid"].ToString()).Split(';');

                // steam_profile_achievments returns this exact text for any failure, so the two
                // strings must stay identical.
                // An empty list ("0;0") is a game without achievements too.
                if (split_achievments[0] != "osiągnięcia nieobsługiwane" && split_achievments[1] != "0")
                {
                    dtGames.Rows[i]["achiev_total"] = Convert.ToInt16(split_achievments[1]);
                    dtGames.Rows[i]["achiev_done"] = Convert.ToInt16(split_achievments[0]);
                    dtGames.Rows[i]["achiev_todo"] = Convert.ToInt16(split_achievments[1]) - Convert.ToInt16(split_achievments[0]);

                    // The decimal cast avoids integer division. For example, 7 done of 9 gives
                    // 77.78, which rounds to 78.
                    dtGames.Rows[i]["achiev_percentage"] = Math.Round((int)dtGames.Rows[i]["achiev_done"] / (decimal)(int)dtGames.Rows[i]["achiev_total"] * 100, 0);
                        
                    // Only games with a non-empty achievement list add to the profile-wide
                    // done/total counts.
                    achievTotal_count += (int)dtGames.Rows[i]["achiev_total"];
                    achievComplete_count += (int)dtGames.Rows[i]["achiev_done"];

                    // A game counts as 100% only when every one of its achievements is done.
                    if ((int)dtGames.Rows[i]["achiev_total"] == (int)dtGames.Rows[i]["achiev_done"])
                        achievComplete++;
                }
                else
                {
                    // achiev_percentage is left DBNull here. Rendering decides on achiev_total
                    // instead, and the "achiev_percentage = 100" filter never matches these rows.
                    dtGames.Rows[i]["achiev_total"] = 0;
                    dtGames.Rows[i]["achiev_done"] = 0;
                    dtGames.Rows[i]["achiev_todo"] = 0;
                }   

                //średni czas poświęcony na grę spośród tych w bibliotece
                if (Convert.ToInt32(dtGames.Rows[i]["playtime_forever"]) >= playtime_forever_game_count_sm)
                {
                    // Compared against the played-game average, not the all-games one. With
                    // playtimes 0, 60 and 120 the average is 90, so one game counts as at or above
                    // it and two count as below; unplayed games land below unless that average is
                    // 0.
                    playtime_forever_game_count_gr++;
                }
                else
                {
                    playtime_forever_game_count_lt++;
                }
            }
            label_fullfil(labelGamesTotal, "games:  " + game_count.ToString());
            label_fullfil(labelGamesNotPlayed, "never played: " + playtime_forever_game_count_0.ToString());

            // Counts whole games with every achievement done, not single achievements.
            label_fullfil(label100, "100% games: " + achievComplete);
            // When no game has achievements, 0/0 would give NaN, so 0% is shown instead.
            label_fullfil(labelAchievments, "achievements: " + achievComplete_count.ToString() + "/" + achievTotal_count.ToString() + " (" + (achievTotal_count > 0 ? Math.Round((double)achievComplete_count/achievTotal_count *100, 0) : 0) + "%)");

            // Totals are in minutes and are formatted as hours:minutes.
            label_fullfil(labelTotalPlayTime, "total play time: " + time_format(playtime_forever_total));
            label_fullfil(labelAverageTimePerGame, "average per played game: " + time_format(playtime_forever_game_count_sm));
            label_fullfil(labelAverageTimePerAllGames, "average per game: " + time_format(playtime_forever_game_count_all));
            label_fullfil(labelAboveAverageTime, "games at or above average: " + playtime_forever_game_count_gr.ToString());
            label_fullfil(labelBelowAverageTime, "games below average: " + playtime_forever_game_count_lt.ToString());

            //zabezpieczenie przed odwo³ywaniem siê do w¹tku przerwanego
            if (!threadAbort)
            {
                // Passing true resets the view to page 1. The controls are enabled through Invoke,
                // because this still runs on the worker thread.
                steam_show_games_list(sortMode, true);
                this.Invoke(new Action<bool>(activate_controls), true);
            }
            threadAbortCanExit = true;
        }

        /// <summary>
        /// Minutes as hours:minutes, the minutes padded to two digits. For example, 125 gives "2:05".
        /// </summary>
        private string time_format(int _minutes)
        {
            return (_minutes / 60).ToString() + ":" + (_minutes % 60).ToString("00");
        }

        /// <summary>
        /// Shows or hides, and enables or disables, the sort, filter and paging controls and the
        /// statistics toggle together. It touches controls directly, so the worker thread must
        /// reach it through Invoke; Form1_Load calls it directly on the UI thread.
        /// </summary>
        private void activate_controls(bool _active)
        {
            pictureBox1.Visible = _active;  //statystyki czasu gry
            pictureBox1.Enabled = _active;

            button4.Visible = _active;  //przycisk sortowania/filtracji
            button4.Enabled = _active;

            button5.Visible = _active;  //przycisk side++
            button5.Enabled = _active;

            button6.Visible = _active;  //przycisk side--
            button6.Enabled = _active;

            comboBox1.Visible = _active;    //combobox1
            comboBox1.Enabled = _active;

            comboBox2.Visible = _active;    //combobox2
            comboBox2.Enabled = _active;

            cbOnly100.Visible = _active;    //checkbox1
            cbOnly100.Enabled = _active;

            cbOnlyAchieves.Visible = _active;    //checkbox2
            cbOnlyAchieves.Enabled = _active;
        }

        /// <summary>
        /// Returns "done;total" for one game, or the failure text for any exception, whether from
        /// the download, the parsing or a missing node. For example, three entries with achieved 1,
        /// 0 and 1 give "2;3". A game whose list is empty gives "0;0", which the caller also treats
        /// as having no achievements.
        /// </summary>
        private string steam_profile_achievments(string appId)
        {
            Uri fileurl = new Uri("http://api.steampowered.com/ISteamUserStats/GetPlayerAchievements/v0001/?appid=" + appId + "&key=YOUR_STEAM_API_KEY&steamid=" + textBox1.Text + "&format=xml");

            WebClient wc = new WebClient();

            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            
            int achievIncomplete_count;
            int achievComplete_count;
            DataTable dtAchievements;

            achievIncomplete_count = 0;
            achievComplete_count = 0;
            
            dtAchievements = new DataTable("tAchievements");
            dtAchievements.Columns.Add("appid", typeof(string));

            try
            {
                xd.LoadXml(wc.DownloadString(fileurl));

                // The achievement list is read by position as the third child of the root.
                foreach (XmlNode loop_tn1 in xd.DocumentElement.ChildNodes[2].ChildNodes)
                {
                    // Only the exact text "1" counts as done; any other value counts as not done.
                    if (loop_tn1.SelectSingleNode("achieved").InnerText == "1")
                    {
                        achievComplete_count++;
                    }
                    else
                    {
                        achievIncomplete_count++;
                    }
                }
            }
            catch(Exception ex)
            {
                return "osiągnięcia nieobsługiwane";
            }

            return achievComplete_count.ToString() + ";" + (achievComplete_count + achievIncomplete_count).ToString();
        }

        /// <summary>
        /// Loads an XML document from a fixed address on the UI thread and shows one message box
        /// for each child name of the root's second element.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            XmlDocument xd = new XmlDocument();

            xd.Load("http://www.ecb.int/stats/eurofxref/eurofxref-daily.xml");


            foreach (XmlNode loop_tn1 in xd.DocumentElement.ChildNodes[1].ChildNodes)
            {
                MessageBox.Show(loop_tn1.Name);
            }

            foreach (XmlNode loop_tn in xd.DocumentElement.ChildNodes[2].ChildNodes)
            {
            }
        }

        /// <summary>
        /// If a load is still running, Abort raises ThreadAbortException in the worker, which
        /// run_thread swallows, and Join waits for the worker to end before the form closes.
        /// thread1 exists from Form1_Load onward, so the IsAlive check has a thread to read.
        /// </summary>
        private void app_closing(object sender, FormClosingEventArgs e)
        {
            if (thread1.IsAlive)
            {
                thread1.Abort();
                thread1.Join();
            }
        }

        /// <summary>
        /// Adds a black PictureBox at (15, 100) to whichever form is active when clicked.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PictureBox sortBy;
            sortBy = new System.Windows.Forms.PictureBox();
            sortBy.Enabled = true;
            sortBy.Visible = true;
            sortBy.Location = new System.Drawing.Point(15, 100);
            sortBy.BackColor = System.Drawing.Color.Black;
            ActiveForm.Controls.Add(sortBy);
        }

        private void Form1_Load(object sender, EventArgs e)
        {


            // An unstarted thread is created here so that button3_Click sees the Unstarted state
            // and the closing handlers can read IsAlive before any load has run.
            thread1 = new Thread(run_thread);

            // Clears the designer placeholder texts so the header stays empty until a profile is
            // loaded.
            lbProgressStatus.Text = "";
            lbSide.Text = "";
            labelProfileName.Text = "";
            labelTotalPlayTime.Text = "";
            labelGamesNotPlayed.Text = "";
            labelGamesTotal.Text = "";
            label100.Text = "";
            labelAverageTimePerGame.Text = "";
            labelAverageTimePerAllGames.Text = "";
            labelAchievments.Text = "";
            labelAboveAverageTime.Text = "";
            labelBelowAverageTime.Text = "";

            labelProfileName.Font = new Font(labelProfileName.Font.Name, 11, FontStyle.Bold);
            labelProfileName.ForeColor = Color.White;
            labelGamesTotal.Font = new Font(labelGamesTotal.Font.Name, 11, FontStyle.Bold);
            labelGamesTotal.ForeColor = Color.White;
            labelGamesNotPlayed.Font = new Font(labelGamesNotPlayed.Font.Name, 11, FontStyle.Bold);
            labelGamesNotPlayed.ForeColor = Color.White;
            labelTotalPlayTime.Font = new Font(labelTotalPlayTime.Font.Name, 11, FontStyle.Bold);
            labelTotalPlayTime.ForeColor = Color.White;
            label100.Font = new Font(label100.Font.Name, 11, FontStyle.Bold);
            label100.ForeColor = Color.White;
            labelAverageTimePerGame.Font = new Font(labelAverageTimePerGame.Font.Name, 11, FontStyle.Bold);
            labelAverageTimePerGame.ForeColor = Color.White;
            labelAchievments.Font = new Font(labelAchievments.Font.Name, 11, FontStyle.Bold);
            labelAchievments.ForeColor = Color.White;
            labelAboveAverageTime.Font = new Font(labelAboveAverageTime.Font.Name, 11, FontStyle.Bold);
            labelAboveAverageTime.ForeColor = Color.White;
            labelBelowAverageTime.Font = new Font(labelBelowAverageTime.Font.Name, 11, FontStyle.Bold);
            labelBelowAverageTime.ForeColor = Color.White;
            labelAverageTimePerAllGames.Font = new Font(labelAverageTimePerAllGames.Font.Name, 11, FontStyle.Bold);
            labelAverageTimePerAllGames.ForeColor = Color.White;
            lbProgressStatus.Font = new Font(lbProgressStatus.Font.Name, 8, FontStyle.Regular);
            lbProgressStatus.ForeColor = Color.White;

            // Index 1 is "Percentage" in comboBox1 and "Descending" in comboBox2, which matches
            // the initial sortMode.
            comboBox1.SelectedIndex = 1;
            comboBox2.SelectedIndex = 1;
            // Gray marks the placeholder hint; textBox1_Enter and textBox1_Leave switch between
            // gray and black.
            textBox1.ForeColor = Color.Gray;

            // Nothing can be sorted or paged before dtGames exists, so these controls start
            // hidden.
            activate_controls(false);
        }
        

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Fetches the achievements of one fixed appid for the typed steamID. It shows "OK"
            // when the XML parses, or the full WebException text; other exception types are not
            // caught here.
            Uri fileurl = new Uri("http://api.steampowered.com/ISteamUserStats/GetPlayerAchievements/v0001/?appid=205840&key=YOUR_STEAM_API_KEY&steamid=" + textBox1.Text + "&format=xml");

            WebClient wc = new WebClient();

            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;

            try 
            {
                xd.LoadXml(wc.DownloadString(fileurl));
                MessageBox.Show("OK");
            }
            catch(System.Net.WebException ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        //pokaz panel
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // On the first click, panel1 moves down 200 px and shrinks by 200 px, while panel2
            // grows from 94 to 294 px. This reveals the average-time labels placed at y 119 to
            // 191, beyond panel2's first height. pictureBox1 moves with the edge. The sign flip at
            // the end makes the next click undo each change.
            panel1.Location = new Point(panel1.Location.X, panel1.Location.Y + panelChangePosition);
            panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height - panelChangePosition);
            panel2.Size = new Size(panel2.Size.Width, panel2.Size.Height + panelChangePosition);
            pictureBox1.Location = new Point(pictureBox1.Location.X, pictureBox1.Location.Y + panelChangePosition);
            // Grown, panel2 reaches over the sort row, so it is drawn in front of it.
            panel2.BringToFront();

            panelChangePosition = panelChangePosition * -1;
        }

        //wyœwietlanie
        private void button1_Click_2(object sender, EventArgs e)
        {
            // Renders every row, sorted by percentage only, straight into panel1.Controls with no
            // paging or filtering. It therefore has to run on the UI thread, after a load has
            // built dtGames.
            panel1_clear();

            //metoda sortowania
            DataView sortedView = new DataView(this.dtGames);
            sortedView.Sort = "achiev_percentage DESC";

            int position_a = 5;
            for (int i = 0; i < dtGames.Rows.Count; i++)
            {
                System.Windows.Forms.PictureBox picture_aa;
                picture_aa = new System.Windows.Forms.PictureBox();
                picture_aa.Location = new System.Drawing.Point(15, position_a);
                picture_aa.Size = new System.Drawing.Size(184, 69);

                System.Windows.Forms.Label label_aa;
                label_aa = new System.Windows.Forms.Label();
                label_aa.Location = new System.Drawing.Point(205, position_a);
                label_aa.Text = (sortedView[i]["name"]).ToString();
                label_aa.Size = new System.Drawing.Size(200, 13);
                label_aa.ForeColor = System.Drawing.Color.White;

                System.Windows.Forms.Label label_aa_u2;
                label_aa_u2 = new System.Windows.Forms.Label();
                label_aa_u2.Location = new System.Drawing.Point(410, position_a + 28);
                label_aa_u2.Size = new System.Drawing.Size(150, 13);
                label_aa_u2.ForeColor = System.Drawing.Color.White;

                System.Windows.Forms.Label label_aa_u1;
                label_aa_u1 = new System.Windows.Forms.Label();
                label_aa_u1.Location = new System.Drawing.Point(410, position_a);
                label_aa_u1.Size = new System.Drawing.Size(160, 13);
                label_aa_u1.ForeColor = System.Drawing.Color.White;

                System.Windows.Forms.Label label_bb;
                label_bb = new System.Windows.Forms.Label();
                label_bb.Location = new System.Drawing.Point(205, position_a + 28);
                label_bb.Size = new System.Drawing.Size(150, 13);
                // Whole hours by integer division. For example, 125 minutes shows as "125 minut (2
                // godzin)".
                label_bb.Text = sortedView[i]["playtime_forever"] + " minut (" + (Convert.ToInt32(sortedView[i]["playtime_forever"]) / 60) + " godzin)";
                label_bb.ForeColor = System.Drawing.Color.White;

                panel1.Controls.Add(picture_aa);
                panel1.Controls.Add(label_aa);
                panel1.Controls.Add(label_bb);

                panel1.Controls.Add(label_aa_u1);
                panel1.Controls.Add(label_aa_u2);
                // Rows are 75 px apart: a 69 px logo plus a 6 px gap.
                position_a = position_a + 75;
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            panel1_clear();
        }

        /// <summary>
        /// Rebuilds panel1 with one page, at most 400 games, of dtGames, filtered by the two
        /// checkboxes and sorted by _sort_mode. It is called at the end of a load on the worker
        /// thread, and by the sort and page buttons on the UI thread. That is why every panel
        /// change goes through the marshaling helpers.
        /// </summary>
        private void steam_show_games_list(string _sort_mode, bool _GameViewSideIndexCurrentClear)
        {
            int position_aa = 5;
            int page_start = 0;
            int page_end = 0;
            int position_x = 0;
            
            // A new sort or filter changes the row count, so the old page number may not exist any
            // more.
            if(_GameViewSideIndexCurrentClear)
                iGameViewSideIndexCurrent = 1;      //bo przy sortowaniu inna strona
            
            System.Windows.Forms.PictureBox picture_aa;

            // Horizontal offset of the second column when iColumns is 2.
            int column_width = 700;                 
            DataView dv = new DataView(this.dtGames);
            this.sortMode = _sort_mode;         //dla lbSide, side innej listy
            //filtrowanie checkboxami
            if (cbOnly100.Checked && !cbOnlyAchieves.Checked)
            {
                // With neither box checked, RowFilter stays empty and every row shows. The view is
                // rebuilt on each call, so a checkbox change also takes effect on the next page
                // turn.
                dv.RowFilter = "achiev_percentage = 100";
            }
            if (!cbOnly100.Checked && cbOnlyAchieves.Checked)
            {
                dv.RowFilter = "achiev_total > 0";
            }
            if (cbOnly100.Checked && cbOnlyAchieves.Checked)
            {
                dv.RowFilter = "achiev_percentage = 100 AND achiev_total >0";
            }
            // Sorting applies to the filtered rows; the "name ASC" part of most expressions breaks
            // ties between equal values.
            dv.Sort = _sort_mode;
            // Pages hold 400 rows, a partly filled one included. For example, 400 rows give 1 page
            // and 850 rows give 3; with no rows there is still page 1.
            iGameViewSideIndexMax = Math.Max(1, (dv.Count + 399) / 400);      //maksymalny wyœwietlacz strony
            label_fullfil(lbSide, iGameViewSideIndexCurrent + "/" + iGameViewSideIndexMax );

            panel1_clear();
            /********Paging********/
            page_start = 400 * (iGameViewSideIndexCurrent - 1);    //{1; 400}
            // Page 3 of 850 rows, for example, starts at 800, and since 1200 exceeds 850 it ends
            // at 850, showing 50 games.
            if (400 * (iGameViewSideIndexCurrent) > dv.Count)
                page_end = dv.Count;
            else
                page_end = 400 * (iGameViewSideIndexCurrent);    //co strona to 400 nowych gier
            
            /*****************/
            for (int i = page_start; i < page_end; i++)
            {
                // With one column the offset is always 0. With two, even indexes get 0 and odd
                // indexes get 700, so i = 0 sits left and i = 1 sits right.
                position_x = column_width;
                if (iColumns == 1)
                    position_x = 0;
                position_x = position_x * (i % iColumns);

                // A right-column game steps back up 75 px to share the row of the left game before
                // it. For example, i = 0 is drawn at y 5 and moves the cursor to 80, i = 1 returns
                // to 5, and i = 2 is drawn at 80. page_start is a multiple of 400, so every page
                // begins in the left column.
                if (position_x > 0)
                    position_aa -= 75;

                if (threadAbort)
                    break;

                //dodanie obrazka, zapisywanie do listy obrazów 
                picture_aa = new System.Windows.Forms.PictureBox();
                picture_aa.Location = new System.Drawing.Point(45 + position_x, position_aa);
                picture_aa.Size = new System.Drawing.Size(184, 69);

                // The logo of each appid is cached in ilGamesLogos, which rescales it to 184x69,
                // after its first display. Later renders, such as page turns and re-sorts, then
                // skip the URL.
                if (!ilGamesLogos.Images.ContainsKey(dv[i]["appid"].ToString()))
                {
                    // With no loading placeholder, a logo still loading leaves Image empty and is not cached.
                    picture_aa.InitialImage = null;
                    picture_aa.ImageLocation = "http://media.steampowered.com/steamcommunity/public/images/apps/" + dv[i]["appid"] + "/" + dv[i]["image_logo_url"] + ".jpg";
                    picture_aa.Refresh();
                    try
                    {
                        // An exception from Add is swallowed, which leaves the appid uncached, so
                        // a later render tries the URL again.
                        ilGamesLogos.Images.Add(dv[i]["appid"].ToString(), picture_aa.Image);
                    }
                    catch(Exception ex)
                    {
                    }
                }
                else
                {
                    picture_aa.Image = ilGamesLogos.Images[dv[i]["appid"].ToString()];
                }

                //nazwa
                System.Windows.Forms.Label label_aa;
                label_aa = new System.Windows.Forms.Label();
                label_aa.Location = new System.Drawing.Point(235 + position_x, position_aa);
                label_aa.Text = (dv[i]["name"]).ToString();
                label_aa.Size = new System.Drawing.Size(200, 13);
                label_aa.ForeColor = System.Drawing.Color.White;

                //achievments)
                System.Windows.Forms.Label label_aa_u2;
                label_aa_u2 = new System.Windows.Forms.Label();
                label_aa_u2.Location = new System.Drawing.Point(440 + position_x, position_aa + 28);
                label_aa_u2.Size = new System.Drawing.Size(100, 13);
                label_aa_u2.ForeColor = System.Drawing.Color.White;

                //achievments)(achiev_done / achievtotal)
                System.Windows.Forms.Label label_aa_u1;
                label_aa_u1 = new System.Windows.Forms.Label();
                label_aa_u1.Location = new System.Drawing.Point(440 + position_x, position_aa);
                label_aa_u1.Size = new System.Drawing.Size(100, 13);
                label_aa_u1.ForeColor = System.Drawing.Color.White;

                //achievments)(percentage)
                System.Windows.Forms.Label label_aa_u3;
                label_aa_u3 = new System.Windows.Forms.Label();
                label_aa_u3.Location = new System.Drawing.Point(580 + position_x, position_aa);
                label_aa_u3.ForeColor = System.Drawing.Color.White;
                label_aa_u3.Size = new System.Drawing.Size(100, 31);
                // The percentage is drawn at size 20, which is why this label is 31 px tall.
                label_aa_u3.Font = new Font(label_aa_u3.Font.FontFamily, 20);

                //numeracja
                System.Windows.Forms.Label label_aa_nr;
                label_aa_nr = new System.Windows.Forms.Label();
                label_aa_nr.Location = new System.Drawing.Point(10 + position_x, position_aa + 30);
                label_aa_nr.ForeColor = System.Drawing.Color.White;
                label_aa_nr.Size = new System.Drawing.Size(45, 13);
                // The number is the position in the filtered, sorted view, so it continues across
                // pages: page 2 starts at 401.
                label_aa_nr.Text = (i + 1).ToString();

                //przypisanie wartoœci w osi¹gniêciach
                if ((int)dv[i]["achiev_total"] > 0)
                {
                    label_aa_u3.Text = (dv[i]["achiev_percentage"]).ToString() + "%";
                    label_aa_u1.Text = "done " + (dv[i]["achiev_done"]).ToString() + "/" + (dv[i]["achiev_total"]).ToString();
                    label_aa_u2.Text = "to do " + (dv[i]["achiev_todo"]).ToString();
                }
                else
                {
                    label_aa_u3.Text = "-";
                    label_aa_u1.Text = "no achievements";
                    label_aa_u2.Text = "";
                }

                System.Windows.Forms.Label label_bb;
                label_bb = new System.Windows.Forms.Label();
                label_bb.Location = new System.Drawing.Point(235 + position_x, position_aa + 28);
                label_bb.Size = new System.Drawing.Size(150, 13);
                label_bb.Text = "playtime " + time_format((int)dv[i]["playtime_forever"]);
                label_bb.ForeColor = System.Drawing.Color.White;

                // Each add is marshaled separately, so a page of 400 games makes 2800 synchronous
                // calls when rendered from the worker thread.
                panel1_control_add(picture_aa);
                panel1_control_add(label_aa);
                panel1_control_add(label_bb);

                panel1_control_add(label_aa_u1);
                panel1_control_add(label_aa_u2);
                panel1_control_add(label_aa_u3);

                panel1_control_add(label_aa_nr);

                position_aa = position_aa + 75;
            }

        }
        /// <summary>
        /// Maps the key in comboBox1 and the direction in comboBox2 to a DataView sort expression.
        /// Each of the six keys with either direction is matched by one branch, and every branch
        /// resets the view to page 1. Name sorts on name alone, while the other keys add "name ASC"
        /// as a tie-breaker.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem == "Percentage" && comboBox2.SelectedItem == "Ascending")
            {
                steam_show_games_list("achiev_percentage ASC, name ASC", true);
            }
            if (comboBox1.SelectedItem == "Percentage" && comboBox2.SelectedItem == "Descending")
            {
                steam_show_games_list("achiev_percentage DESC, name ASC", true);
            }

            if (comboBox1.SelectedItem == "Done" && comboBox2.SelectedItem == "Ascending")
            {
                steam_show_games_list("achiev_done ASC, name ASC", true);
            }
            if (comboBox1.SelectedItem == "Done" && comboBox2.SelectedItem == "Descending")
            {
                steam_show_games_list("achiev_done DESC, name ASC", true);
            }

            if (comboBox1.SelectedItem == "To Do" && comboBox2.SelectedItem == "Ascending")
            {
                steam_show_games_list("achiev_todo ASC, name ASC", true);
            }
            if (comboBox1.SelectedItem == "To Do" && comboBox2.SelectedItem == "Descending")
            {
                steam_show_games_list("achiev_todo DESC, name ASC", true);
            }

            if (comboBox1.SelectedItem == "Total" && comboBox2.SelectedItem == "Ascending")
            {
                steam_show_games_list("achiev_total ASC, name ASC", true);
            }
            if (comboBox1.SelectedItem == "Total" && comboBox2.SelectedItem == "Descending")
            {
                steam_show_games_list("achiev_total DESC, name ASC", true);
            }

            if (comboBox1.SelectedItem == "Name" && comboBox2.SelectedItem == "Ascending")
            {
                steam_show_games_list("name ASC", true);
            }
            if (comboBox1.SelectedItem == "Name" && comboBox2.SelectedItem == "Descending")
            {
                steam_show_games_list("name DESC", true);
            }

            if (comboBox1.SelectedItem == "Playtime" && comboBox2.SelectedItem == "Ascending")
            {
                steam_show_games_list("playtime_forever ASC, name ASC", true);
            }
            if (comboBox1.SelectedItem == "Playtime" && comboBox2.SelectedItem == "Descending")
            {
                steam_show_games_list("playtime_forever DESC, name ASC", true);
            }
        }

        /// <summary>
        /// Advances one page while pages remain, keeping the stored sort and the current checkbox
        /// filters. The render rewrites lbSide too, with the page count it recalculates.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (iGameViewSideIndexCurrent < iGameViewSideIndexMax)
            {
                iGameViewSideIndexCurrent++;
                lbSide.Text = iGameViewSideIndexCurrent + "/" + iGameViewSideIndexMax;
                steam_show_games_list(sortMode, false);
            }
        }

        /// <summary>
        /// Goes back one page, stopping at page 1, and otherwise works like button5_Click.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (iGameViewSideIndexCurrent > 1)
            {
                iGameViewSideIndexCurrent--;
                lbSide.Text = iGameViewSideIndexCurrent + "/" + iGameViewSideIndexMax;
                steam_show_games_list(sortMode, false);
            }
        }

        /// <summary>
        /// Removes the hint only when the box still holds the placeholder, so text the user typed
        /// is kept.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            if (textBox1.Text == "Paste steamID64")
            {
                textBox1.Text = "";
                textBox1.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// An emptied box gets its hint back, which means it is never left blank after losing
        /// focus.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                textBox1.Text = "Paste steamID64";
                textBox1.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Pauses the worker when its state is exactly Running, or resumes it when the Suspended
        /// flag is set. Any other state leaves it unchanged.
        /// </summary>
        private void button1_Click_3(object sender, EventArgs e)
        {
            if (thread1.ThreadState == System.Threading.ThreadState.Running)
                thread1.Suspend();
            else if ((thread1.ThreadState & System.Threading.ThreadState.Suspended) != 0)
                thread1.Resume();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // The panel keeps a 228 px strip for the header controls above it and the form border.
            panel1.Size = new Size(Size.Width - 40, Size.Height - 228);
        }

        /// <summary>
        /// Stops a running load the same way app_closing does before exiting. By the time
        /// Application.Exit raises FormClosing, IsAlive is false.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (thread1.IsAlive)
            {
                thread1.Abort();
                thread1.Join();
            }
            Application.Exit();
        }

        /// <summary>
        /// Both branches do the same thing: they check item 2, uncheck item 1 and set two columns.
        /// The list is not redrawn until the next sort or page turn.
        /// </summary>
        private void menuItemColumns2_Click(object sender, EventArgs e)
        {
            if (menuItemColumns2.Checked)
            {
                menuItemColumns2.Checked = true;
                menuItemColumns1.Checked = false;
                iColumns = 2;
            }
            else
            {
                menuItemColumns2.Checked = true;
                menuItemColumns1.Checked = false;
                iColumns = 2;
            }
        }

        /// <summary>
        /// Mirrors menuItemColumns2_Click for one column; both branches set the same state.
        /// </summary>
        private void menuItemColumns1_Click(object sender, EventArgs e)
        {
            if (menuItemColumns1.Checked)
            {
                menuItemColumns1.Checked = true;
                menuItemColumns2.Checked = false;
                iColumns = 1;
            }
            else
            {
                menuItemColumns1.Checked = true;
                menuItemColumns2.Checked = false;
                iColumns = 1;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // A load starts only from a thread that has never run or has finished. A finished
            // Thread cannot be restarted, so a new one is created each time.
            if (thread1.ThreadState == System.Threading.ThreadState.Stopped || thread1.ThreadState == System.Threading.ThreadState.Unstarted)
            {
                thread1 = new Thread(run_thread);
                // Invoke called from the UI thread runs at once, so the controls are hidden before
                // the worker starts.
                this.Invoke(new Action<bool>(activate_controls), false);
                thread1.Start();
                // The worker's label updates go through Invoke and are only handled after this
                // handler returns, so this status is shown first and then replaced by the progress
                // text.
                label_fullfil(lbProgressStatus, "Preparing...");
            }
            else
            {
                MessageBox.Show("Still working... Be patient.");
            }
        }
        /// <summary>
        /// Worker entry point: it loads the profile header, then the games. If steam_profile fails,
        /// no games are loaded and the sort controls stay hidden until a later load succeeds.
        /// </summary>
        private void run_thread()
        {
            // The steamID is read from textBox1 when the thread starts.
            string avatar_s = "http://api.steampowered.com/ISteamUser/GetPlayerSummaries/v0002/?key=YOUR_STEAM_API_KEY&steamids=" + textBox1.Text + "&format=xml";

            try
            {
                steam_profile(avatar_s);
                steam_profile_games();
                threadAbortCanExit = true;
            }
            catch(ThreadAbortException ex)
            {
            }
            catch (Exception ex)
            {
                // Any failure other than the abort shows a message box from the worker thread,
                // with the exception message included.
                MessageBox.Show("Cannot load profile, reason: " + ex.Message, "Error");
            }
        }
    }
}
