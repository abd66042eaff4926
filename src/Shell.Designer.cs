namespace IXVANOR.Cam.GenericCamUI
{
    partial class Shell
    {
        private Prism.Unity.RegionExtender regionExtender1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel ResultsRegion;
        private System.Windows.Forms.Panel ClassFilterRegion;
        private System.Windows.Forms.Panel ToolDetailsRegion;
        private System.Windows.Forms.Panel DrawingRegion;
        private System.Windows.Forms.Panel ParameterFilterRegion;
        private System.Windows.Forms.Panel NavigationRegion;
        private System.Windows.Forms.Panel ValmeRoLogoPanel;
        private System.Windows.Forms.PictureBox valmeRoLogo;
        private System.Windows.Forms.Panel SearchToolsRegion;
        private System.Windows.Forms.Panel SideBarRegion;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ResultsRegion = new System.Windows.Forms.Panel();
            this.ClassFilterRegion = new System.Windows.Forms.Panel();
            this.ParameterFilterRegion = new System.Windows.Forms.Panel();
            this.ToolDetailsRegion = new System.Windows.Forms.Panel();
            this.DrawingRegion = new System.Windows.Forms.Panel();
            this.NavigationRegion = new System.Windows.Forms.Panel();
            this.ValmeRoLogoPanel = new System.Windows.Forms.Panel();
            this.valmeRoLogo = new System.Windows.Forms.PictureBox();
            this.SearchToolsRegion = new System.Windows.Forms.Panel();
            this.regionExtender1 = new Prism.Unity.RegionExtender();
            this.SideBarRegion = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.ValmeRoLogoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valmeRoLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel1.Controls.Add(this.ResultsRegion, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ClassFilterRegion, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ParameterFilterRegion, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ToolDetailsRegion, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.DrawingRegion, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.NavigationRegion, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.ValmeRoLogoPanel, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.SearchToolsRegion, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.SideBarRegion, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(1280, 720);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.regionExtender1.SetRegionName(this.tableLayoutPanel1, "");
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.61255F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.38745F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1280, 720);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ResultsRegion
            // 
            this.ResultsRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultsRegion.BackColor = System.Drawing.Color.White;
            this.ResultsRegion.Location = new System.Drawing.Point(340, 0);
            this.ResultsRegion.Margin = new System.Windows.Forms.Padding(0);
            this.ResultsRegion.Name = "ResultsRegion";
            this.regionExtender1.SetRegionName(this.ResultsRegion, "ResultsRegion");
            this.tableLayoutPanel1.SetRowSpan(this.ResultsRegion, 2);
            this.ResultsRegion.Size = new System.Drawing.Size(600, 679);
            this.ResultsRegion.TabIndex = 0;
            // 
            // ClassFilterRegion
            // 
            this.ClassFilterRegion.BackColor = System.Drawing.Color.White;
            this.ClassFilterRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassFilterRegion.Location = new System.Drawing.Point(40, 0);
            this.ClassFilterRegion.Margin = new System.Windows.Forms.Padding(0);
            this.ClassFilterRegion.Name = "ClassFilterRegion";
            this.regionExtender1.SetRegionName(this.ClassFilterRegion, "ClassFilterRegion");
            this.ClassFilterRegion.Size = new System.Drawing.Size(300, 371);
            this.ClassFilterRegion.TabIndex = 1;
            // 
            // ParameterFilterRegion
            // 
            this.ParameterFilterRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ParameterFilterRegion.BackColor = System.Drawing.Color.White;
            this.ParameterFilterRegion.Location = new System.Drawing.Point(40, 371);
            this.ParameterFilterRegion.Margin = new System.Windows.Forms.Padding(0);
            this.ParameterFilterRegion.Name = "ParameterFilterRegion";
            this.regionExtender1.SetRegionName(this.ParameterFilterRegion, "ParameterFilterRegion");
            this.ParameterFilterRegion.Size = new System.Drawing.Size(300, 308);
            this.ParameterFilterRegion.TabIndex = 2;
            // 
            // ToolDetailsRegion
            // 
            this.ToolDetailsRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ToolDetailsRegion.Location = new System.Drawing.Point(940, 0);
            this.ToolDetailsRegion.Margin = new System.Windows.Forms.Padding(0);
            this.ToolDetailsRegion.Name = "ToolDetailsRegion";
            this.regionExtender1.SetRegionName(this.ToolDetailsRegion, "ToolDetailsRegion");
            this.ToolDetailsRegion.Size = new System.Drawing.Size(340, 371);
            this.ToolDetailsRegion.TabIndex = 3;
            // 
            // DrawingRegion
            // 
            this.DrawingRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DrawingRegion.Location = new System.Drawing.Point(940, 371);
            this.DrawingRegion.Margin = new System.Windows.Forms.Padding(0);
            this.DrawingRegion.Name = "DrawingRegion";
            this.regionExtender1.SetRegionName(this.DrawingRegion, "DrawingRegion");
            this.DrawingRegion.Size = new System.Drawing.Size(340, 308);
            this.DrawingRegion.TabIndex = 4;
            // 
            // NavigationRegion
            // 
            this.NavigationRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavigationRegion.Location = new System.Drawing.Point(940, 679);
            this.NavigationRegion.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationRegion.Name = "NavigationRegion";
            this.regionExtender1.SetRegionName(this.NavigationRegion, "NavigationRegion");
            this.NavigationRegion.Size = new System.Drawing.Size(340, 41);
            this.NavigationRegion.TabIndex = 6;
            // 
            // ValmeRoLogoPanel
            // 
            this.ValmeRoLogoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ValmeRoLogoPanel.Controls.Add(this.valmeRoLogo);
            this.ValmeRoLogoPanel.Location = new System.Drawing.Point(340, 682);
            this.ValmeRoLogoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ValmeRoLogoPanel.Name = "ValmeRoLogoPanel";
            this.regionExtender1.SetRegionName(this.ValmeRoLogoPanel, "");
            this.ValmeRoLogoPanel.Size = new System.Drawing.Size(600, 35);
            this.ValmeRoLogoPanel.TabIndex = 8;
            // 
            // valmeRoLogo
            // 
            this.valmeRoLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.valmeRoLogo.BackColor = System.Drawing.Color.White;
            this.valmeRoLogo.Image = global::IXVANOR.Cam.GenericCamUI.Properties.Resources.valmero_logo;
            this.valmeRoLogo.InitialImage = null;
            this.valmeRoLogo.Location = new System.Drawing.Point(203, 9);
            this.valmeRoLogo.Margin = new System.Windows.Forms.Padding(0);
            this.valmeRoLogo.Name = "valmeRoLogo";
            this.valmeRoLogo.Size = new System.Drawing.Size(194, 17);
            this.valmeRoLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.valmeRoLogo.TabIndex = 7;
            this.valmeRoLogo.TabStop = false;
            // 
            // SearchToolsRegion
            // 
            this.SearchToolsRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SearchToolsRegion.Location = new System.Drawing.Point(40, 679);
            this.SearchToolsRegion.Margin = new System.Windows.Forms.Padding(0);
            this.SearchToolsRegion.Name = "SearchToolsRegion";
            this.regionExtender1.SetRegionName(this.SearchToolsRegion, "SearchToolsRegion");
            this.SearchToolsRegion.Size = new System.Drawing.Size(300, 41);
            this.SearchToolsRegion.TabIndex = 9;
            // 
            // SideBarRegion
            // 
            this.SideBarRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SideBarRegion.Location = new System.Drawing.Point(0, 0);
            this.SideBarRegion.Margin = new System.Windows.Forms.Padding(0);
            this.SideBarRegion.Name = "SideBarRegion";
            this.regionExtender1.SetRegionName(this.SideBarRegion, "SideBarRegion");
            this.tableLayoutPanel1.SetRowSpan(this.SideBarRegion, 3);
            this.SideBarRegion.Size = new System.Drawing.Size(40, 720);
            this.SideBarRegion.TabIndex = 10;
            // 
            // Shell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(1280, 720);
            this.Name = "Shell";
            this.Size = new System.Drawing.Size(1280, 720);
            this.Load += new System.EventHandler(this.OnLoad);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ValmeRoLogoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.valmeRoLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
