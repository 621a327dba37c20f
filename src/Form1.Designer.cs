namespace STEAMer
{
    partial class Form1
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyœæ wszystkie u¿ywane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, je¿eli zarz¹dzane zasoby powinny zostaæ zlikwidowane; w przeciwnym wypadku fa³sz.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obs³ugi projektanta — nie nale¿y modyfikowaæ
        /// jej zawartoœci w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pbProfile = new System.Windows.Forms.PictureBox();
            this.labelProfileName = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelTotalPlayTime = new System.Windows.Forms.Label();
            this.labelGamesNotPlayed = new System.Windows.Forms.Label();
            this.labelGamesTotal = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelAverageTimePerAllGames = new System.Windows.Forms.Label();
            this.labelBelowAverageTime = new System.Windows.Forms.Label();
            this.labelAboveAverageTime = new System.Windows.Forms.Label();
            this.labelAchievments = new System.Windows.Forms.Label();
            this.labelAverageTimePerGame = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ilGamesLogos = new System.Windows.Forms.ImageList(this.components);
            this.lbSide = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.cbOnly100 = new System.Windows.Forms.CheckBox();
            this.cbOnlyAchieves = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbProgressStatus = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemColumns1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemColumns2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pbProfile)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbProfile
            // 
            this.pbProfile.Location = new System.Drawing.Point(16, 15);
            this.pbProfile.Name = "pbProfile";
            this.pbProfile.Size = new System.Drawing.Size(64, 64);
            this.pbProfile.TabIndex = 2;
            this.pbProfile.TabStop = false;
            // 
            // labelProfileName
            // 
            this.labelProfileName.AutoSize = true;
            this.labelProfileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelProfileName.ForeColor = System.Drawing.Color.White;
            this.labelProfileName.Location = new System.Drawing.Point(86, 15);
            this.labelProfileName.Name = "labelProfileName";
            this.labelProfileName.Size = new System.Drawing.Size(57, 18);
            this.labelProfileName.TabIndex = 3;
            this.labelProfileName.Text = "Profile";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(178, 27);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 20);
            this.button3.TabIndex = 4;
            this.button3.Text = "Show";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(12, 181);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(736, 501);
            this.panel1.TabIndex = 7;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(417, 152);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(83, 21);
            this.button4.TabIndex = 16;
            this.button4.Text = "Sort/Filter";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.comboBox2.Location = new System.Drawing.Point(102, 152);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(83, 21);
            this.comboBox2.TabIndex = 1;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Done",
            "Percentage",
            "To Do",
            "Total",
            "Name",
            "Playtime"});
            this.comboBox1.Location = new System.Drawing.Point(12, 152);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(83, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // labelTotalPlayTime
            // 
            this.labelTotalPlayTime.AutoSize = true;
            this.labelTotalPlayTime.Location = new System.Drawing.Point(13, 97);
            this.labelTotalPlayTime.Name = "labelTotalPlayTime";
            this.labelTotalPlayTime.Size = new System.Drawing.Size(86, 13);
            this.labelTotalPlayTime.TabIndex = 8;
            this.labelTotalPlayTime.Text = "Total Play Time: ";
            // 
            // labelGamesNotPlayed
            // 
            this.labelGamesNotPlayed.AutoSize = true;
            this.labelGamesNotPlayed.Location = new System.Drawing.Point(86, 66);
            this.labelGamesNotPlayed.Name = "labelGamesNotPlayed";
            this.labelGamesNotPlayed.Size = new System.Drawing.Size(111, 13);
            this.labelGamesNotPlayed.TabIndex = 9;
            this.labelGamesNotPlayed.Text = "labelGamesNotPlayed";
            // 
            // labelGamesTotal
            // 
            this.labelGamesTotal.AutoSize = true;
            this.labelGamesTotal.Location = new System.Drawing.Point(86, 42);
            this.labelGamesTotal.Name = "labelGamesTotal";
            this.labelGamesTotal.Size = new System.Drawing.Size(62, 13);
            this.labelGamesTotal.TabIndex = 10;
            this.labelGamesTotal.Text = "gamesTotal";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(160, 20);
            this.textBox1.TabIndex = 11;
            this.textBox1.Text = "Paste steamID64";
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.labelAverageTimePerAllGames);
            this.panel2.Controls.Add(this.labelBelowAverageTime);
            this.panel2.Controls.Add(this.labelAboveAverageTime);
            this.panel2.Controls.Add(this.labelAchievments);
            this.panel2.Controls.Add(this.labelAverageTimePerGame);
            this.panel2.Controls.Add(this.label100);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.pbProfile);
            this.panel2.Controls.Add(this.labelProfileName);
            this.panel2.Controls.Add(this.labelGamesTotal);
            this.panel2.Controls.Add(this.labelTotalPlayTime);
            this.panel2.Controls.Add(this.labelGamesNotPlayed);
            this.panel2.Location = new System.Drawing.Point(12, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(736, 94);
            this.panel2.TabIndex = 12;
            // 
            // labelAverageTimePerAllGames
            // 
            this.labelAverageTimePerAllGames.AutoSize = true;
            this.labelAverageTimePerAllGames.Location = new System.Drawing.Point(13, 142);
            this.labelAverageTimePerAllGames.Name = "labelAverageTimePerAllGames";
            this.labelAverageTimePerAllGames.Size = new System.Drawing.Size(152, 13);
            this.labelAverageTimePerAllGames.TabIndex = 17;
            this.labelAverageTimePerAllGames.Text = "labelAverageTimePerAllGames";
            // 
            // labelBelowAverageTime
            // 
            this.labelBelowAverageTime.AutoSize = true;
            this.labelBelowAverageTime.Location = new System.Drawing.Point(13, 191);
            this.labelBelowAverageTime.Name = "labelBelowAverageTime";
            this.labelBelowAverageTime.Size = new System.Drawing.Size(121, 13);
            this.labelBelowAverageTime.TabIndex = 16;
            this.labelBelowAverageTime.Text = "labelBelowAverageTime";
            // 
            // labelAboveAverageTime
            // 
            this.labelAboveAverageTime.AutoSize = true;
            this.labelAboveAverageTime.Location = new System.Drawing.Point(13, 168);
            this.labelAboveAverageTime.Name = "labelAboveAverageTime";
            this.labelAboveAverageTime.Size = new System.Drawing.Size(123, 13);
            this.labelAboveAverageTime.TabIndex = 15;
            this.labelAboveAverageTime.Text = "labelAboveAverageTime";
            // 
            // labelAchievments
            // 
            this.labelAchievments.AutoSize = true;
            this.labelAchievments.Location = new System.Drawing.Point(286, 42);
            this.labelAchievments.Name = "labelAchievments";
            this.labelAchievments.Size = new System.Drawing.Size(90, 13);
            this.labelAchievments.TabIndex = 14;
            this.labelAchievments.Text = "labelAchievments";
            // 
            // labelAverageTimePerGame
            // 
            this.labelAverageTimePerGame.AutoSize = true;
            this.labelAverageTimePerGame.Location = new System.Drawing.Point(13, 119);
            this.labelAverageTimePerGame.Name = "labelAverageTimePerGame";
            this.labelAverageTimePerGame.Size = new System.Drawing.Size(136, 13);
            this.labelAverageTimePerGame.TabIndex = 13;
            this.labelAverageTimePerGame.Text = "labelAverageTimePerGame";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(286, 66);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(50, 13);
            this.label100.TabIndex = 12;
            this.label100.Text = "label 100";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Location = new System.Drawing.Point(692, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // ilGamesLogos
            // 
            this.ilGamesLogos.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.ilGamesLogos.ImageSize = new System.Drawing.Size(184, 69);
            this.ilGamesLogos.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbSide
            // 
            this.lbSide.AutoSize = true;
            this.lbSide.ForeColor = System.Drawing.Color.White;
            this.lbSide.Location = new System.Drawing.Point(659, 156);
            this.lbSide.Name = "lbSide";
            this.lbSide.Size = new System.Drawing.Size(37, 13);
            this.lbSide.TabIndex = 18;
            this.lbSide.Text = "11111";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(702, 153);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(30, 20);
            this.button5.TabIndex = 19;
            this.button5.Text = ">";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(623, 153);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(30, 20);
            this.button6.TabIndex = 20;
            this.button6.Text = "<";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // cbOnly100
            // 
            this.cbOnly100.AutoSize = true;
            this.cbOnly100.BackColor = System.Drawing.Color.DimGray;
            this.cbOnly100.ForeColor = System.Drawing.Color.White;
            this.cbOnly100.Location = new System.Drawing.Point(191, 154);
            this.cbOnly100.Name = "cbOnly100";
            this.cbOnly100.Size = new System.Drawing.Size(76, 17);
            this.cbOnly100.TabIndex = 22;
            this.cbOnly100.Text = "Only 100%";
            this.cbOnly100.UseVisualStyleBackColor = false;
            // 
            // cbOnlyAchieves
            // 
            this.cbOnlyAchieves.AutoSize = true;
            this.cbOnlyAchieves.ForeColor = System.Drawing.Color.White;
            this.cbOnlyAchieves.Location = new System.Drawing.Point(273, 154);
            this.cbOnlyAchieves.Name = "cbOnlyAchieves";
            this.cbOnlyAchieves.Size = new System.Drawing.Size(138, 17);
            this.cbOnlyAchieves.TabIndex = 23;
            this.cbOnlyAchieves.Text = "Only with achievements";
            this.cbOnlyAchieves.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(664, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Vellevo@2016";
            // 
            // lbProgressStatus
            // 
            this.lbProgressStatus.AutoSize = true;
            this.lbProgressStatus.Location = new System.Drawing.Point(259, 30);
            this.lbProgressStatus.Name = "lbProgressStatus";
            this.lbProgressStatus.Size = new System.Drawing.Size(80, 13);
            this.lbProgressStatus.TabIndex = 26;
            this.lbProgressStatus.Text = "lProgressStatus";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // columnsToolStripMenuItem
            // 
            this.columnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemColumns1,
            this.menuItemColumns2});
            this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
            this.columnsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.columnsToolStripMenuItem.Text = "Columns";
            // 
            // menuItemColumns1
            // 
            this.menuItemColumns1.Checked = true;
            this.menuItemColumns1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemColumns1.Name = "menuItemColumns1";
            this.menuItemColumns1.Size = new System.Drawing.Size(152, 22);
            this.menuItemColumns1.Text = "1";
            this.menuItemColumns1.Click += new System.EventHandler(this.menuItemColumns1_Click);
            // 
            // menuItemColumns2
            // 
            this.menuItemColumns2.Name = "menuItemColumns2";
            this.menuItemColumns2.Size = new System.Drawing.Size(152, 22);
            this.menuItemColumns2.Text = "2";
            this.menuItemColumns2.Click += new System.EventHandler(this.menuItemColumns2_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(760, 691);
            this.Controls.Add(this.lbProgressStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbOnlyAchieves);
            this.Controls.Add(this.cbOnly100);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.lbSide);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "MySteamAchievements 0.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.app_closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbProfile)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pbProfile;
        private System.Windows.Forms.Label labelProfileName;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTotalPlayTime;
        private System.Windows.Forms.Label labelGamesNotPlayed;
        private System.Windows.Forms.Label labelGamesTotal;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelAverageTimePerGame;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label labelAchievments;
        private System.Windows.Forms.Label labelBelowAverageTime;
        private System.Windows.Forms.Label labelAboveAverageTime;
        private System.Windows.Forms.Label labelAverageTimePerAllGames;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ImageList ilGamesLogos;
        private System.Windows.Forms.Label lbSide;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox cbOnly100;
        private System.Windows.Forms.CheckBox cbOnlyAchieves;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbProgressStatus;
        private System.Threading.Thread thread1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemColumns1;
        private System.Windows.Forms.ToolStripMenuItem menuItemColumns2;
    }
}
