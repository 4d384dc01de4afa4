using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Windows.Forms.DataVisualization.Charting;

namespace HEICConverterWizard
{
    public partial class MainWindow
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            //A save paused with Yes stops as if answered No, so that it does not keep the program running
            if (disposing && saveAllThread != null && (saveAllThread.ThreadState & System.Threading.ThreadState.Suspended) != 0)
            {
                isSaving = false;
                saveAllThread.Resume();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTabControl = new TabControl();
            this.startTabPage = new TabPage();
            this.instructionsTextBox = new RichTextBox();
            this.addressTextBox = new TextBox();
            this.startButton = new Button();
            this.suspendButton = new Button();
            this.directoryTextBox = new TextBox();
            this.browseSourceButton = new Button();
            this.addFilesButton = new Button();
            this.scanGroupBox = new GroupBox();
            this.cancelButton = new Button();
            this.fileTree = new TreeView();
            this.statusTextLabel = new Label();
            this.heicOpenFileDialog = new OpenFileDialog();
            this.summaryTabPage = new TabPage();
            this.ResultsChart = new Chart();
            this.possibleErrorsLabel = new Label();
            this.summaryTotalLabel = new Label();
            this.summaryExternalLabel = new Label();
            this.summaryErrorLabel = new Label();
            this.summaryInternalLabel = new Label();
            this.summaryOkLabel = new Label();
            this.summaryRedirectLabel = new Label();
            this.saveAllRowsButton = new Button();
            this.saveAllLinksButton = new Button();
            this.stopButton = new Button();
            this.pauseButton = new Button();
            this.externalLinksTabPage = new TabPage();
            this.ExternalCountLabel = new Label();
            this.ExternalLinksList = new ObjectListView();
            this.externalNoColumn = new OLVColumn();
            this.externalStatusColumn = new OLVColumn();
            this.externalLinkColumn = new OLVColumn();
            this.externalSourceColumn = new OLVColumn();
            this.externalNoFollowColumn = new OLVColumn();
            this.externalIndexableColumn = new OLVColumn();
            this.saveExternalLinksButton = new Button();
            this.errorLinksTabPage = new TabPage();
            this.ErrorCountLabel = new Label();
            this.ErrorLinksList = new ObjectListView();
            this.errorNoColumn = new OLVColumn();
            this.errorStatusColumn = new OLVColumn();
            this.errorLinkColumn = new OLVColumn();
            this.errorSourceColumn = new OLVColumn();
            this.errorNoFollowColumn = new OLVColumn();
            this.errorIndexableColumn = new OLVColumn();
            this.errorTargetColumn = new OLVColumn();
            this.saveErrorLinksButton = new Button();
            this.internalLinksTabPage = new TabPage();
            this.InternalCountLabel = new Label();
            this.InternalLinksList = new ObjectListView();
            this.internalNoColumn = new OLVColumn();
            this.internalStatusColumn = new OLVColumn();
            this.internalLinkColumn = new OLVColumn();
            this.internalSourceColumn = new OLVColumn();
            this.internalNoFollowColumn = new OLVColumn();
            this.saveInternalLinksButton = new Button();
            this.okLinksTabPage = new TabPage();
            this.OkCountLabel = new Label();
            this.OkLinksList = new ObjectListView();
            this.okNoColumn = new OLVColumn();
            this.okStatusColumn = new OLVColumn();
            this.okLinkColumn = new OLVColumn();
            this.okSourceColumn = new OLVColumn();
            this.okNoFollowColumn = new OLVColumn();
            this.saveOkLinksButton = new Button();
            this.redirectLinksTabPage = new TabPage();
            this.RedirectCountLabel = new Label();
            this.RedirectLinksList = new ObjectListView();
            this.redirectNoColumn = new OLVColumn();
            this.redirectStatusColumn = new OLVColumn();
            this.redirectLinkColumn = new OLVColumn();
            this.redirectSourceColumn = new OLVColumn();
            this.redirectNoFollowColumn = new OLVColumn();
            this.saveRedirectLinksButton = new Button();
            this.listContextMenu = new ContextMenuStrip(this.components);
            this.saveRowsMenuItem = new ToolStripMenuItem();
            this.saveLinksMenuItem = new ToolStripMenuItem();
            this.StatusImages = new ImageList(this.components);
            this.saveWorker = new System.ComponentModel.BackgroundWorker();
            this.mainTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.startTabPage);
            this.mainTabControl.Controls.Add(this.summaryTabPage);
            this.mainTabControl.Controls.Add(this.externalLinksTabPage);
            this.mainTabControl.Controls.Add(this.errorLinksTabPage);
            this.mainTabControl.Controls.Add(this.internalLinksTabPage);
            this.mainTabControl.Controls.Add(this.okLinksTabPage);
            this.mainTabControl.Controls.Add(this.redirectLinksTabPage);
            this.mainTabControl.Dock = DockStyle.Fill;
            this.mainTabControl.Name = "mainTabControl";
            // 
            // startTabPage
            // 
            this.startTabPage.Controls.Add(this.instructionsTextBox);
            this.startTabPage.Controls.Add(this.addressTextBox);
            this.startTabPage.Controls.Add(this.startButton);
            this.startTabPage.Controls.Add(this.suspendButton);
            this.startTabPage.Controls.Add(this.directoryTextBox);
            this.startTabPage.Controls.Add(this.browseSourceButton);
            this.startTabPage.Controls.Add(this.addFilesButton);
            this.startTabPage.Controls.Add(this.scanGroupBox);
            this.startTabPage.Controls.Add(this.fileTree);
            this.startTabPage.Controls.Add(this.statusTextLabel);
            this.startTabPage.Name = "startTabPage";
            this.startTabPage.Text = "Start";
            // 
            // instructionsTextBox
            // 
            this.instructionsTextBox.Location = new Point(8, 8);
            this.instructionsTextBox.Name = "instructionsTextBox";
            this.instructionsTextBox.ReadOnly = true;
            this.instructionsTextBox.Size = new Size(860, 110);
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new Point(8, 128);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new Size(560, 20);
            // 
            // startButton
            // 
            this.startButton.Location = new Point(576, 126);
            this.startButton.Name = "startButton";
            this.startButton.Size = new Size(140, 24);
            this.startButton.Text = "Check Links";
            this.startButton.Click += new System.EventHandler(this.StartLinkCheck);
            // 
            // suspendButton
            // 
            this.suspendButton.Location = new Point(724, 126);
            this.suspendButton.Name = "suspendButton";
            this.suspendButton.Size = new Size(140, 24);
            this.suspendButton.Text = "Suspend";
            this.suspendButton.Click += new System.EventHandler(this.ConfirmSuspend);
            // 
            // directoryTextBox
            // 
            this.directoryTextBox.Location = new Point(8, 160);
            this.directoryTextBox.Name = "directoryTextBox";
            this.directoryTextBox.Size = new Size(560, 20);
            // 
            // browseSourceButton
            // 
            this.browseSourceButton.Location = new Point(576, 158);
            this.browseSourceButton.Name = "browseSourceButton";
            this.browseSourceButton.Size = new Size(140, 24);
            this.browseSourceButton.Text = "Scan Folder…";
            this.browseSourceButton.Click += new System.EventHandler(this.BrowseForSourceFolder);
            // 
            // addFilesButton
            // 
            this.addFilesButton.Location = new Point(724, 158);
            this.addFilesButton.Name = "addFilesButton";
            this.addFilesButton.Size = new Size(140, 24);
            this.addFilesButton.Text = "Add Files…";
            this.addFilesButton.Click += new System.EventHandler(this.AddSourceFiles);
            // 
            // scanGroupBox
            // 
            this.scanGroupBox.Controls.Add(this.cancelButton);
            this.scanGroupBox.Location = new Point(8, 190);
            this.scanGroupBox.Name = "scanGroupBox";
            this.scanGroupBox.Size = new Size(860, 50);
            this.scanGroupBox.Text = "Scanning";
            this.scanGroupBox.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(8, 18);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(100, 24);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.CancelScan);
            // 
            // fileTree
            // 
            this.fileTree.Location = new Point(8, 246);
            this.fileTree.Name = "fileTree";
            this.fileTree.Size = new Size(860, 250);
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.Location = new Point(8, 504);
            this.statusTextLabel.Name = "statusTextLabel";
            this.statusTextLabel.Size = new Size(860, 20);
            // 
            // heicOpenFileDialog
            // 
            this.heicOpenFileDialog.Filter = "HEIC files (*.heic)|*.heic";
            this.heicOpenFileDialog.Multiselect = true;
            // 
            // summaryTabPage
            // 
            this.summaryTabPage.Controls.Add(this.ResultsChart);
            this.summaryTabPage.Controls.Add(this.possibleErrorsLabel);
            this.summaryTabPage.Controls.Add(this.summaryTotalLabel);
            this.summaryTabPage.Controls.Add(this.summaryExternalLabel);
            this.summaryTabPage.Controls.Add(this.summaryErrorLabel);
            this.summaryTabPage.Controls.Add(this.summaryInternalLabel);
            this.summaryTabPage.Controls.Add(this.summaryOkLabel);
            this.summaryTabPage.Controls.Add(this.summaryRedirectLabel);
            this.summaryTabPage.Controls.Add(this.saveAllRowsButton);
            this.summaryTabPage.Controls.Add(this.saveAllLinksButton);
            this.summaryTabPage.Controls.Add(this.stopButton);
            this.summaryTabPage.Controls.Add(this.pauseButton);
            this.summaryTabPage.Name = "summaryTabPage";
            this.summaryTabPage.Text = "Summary";
            // 
            // ResultsChart
            // 
            this.ResultsChart.Location = new Point(8, 8);
            this.ResultsChart.Name = "ResultsChart";
            this.ResultsChart.Series.Add("統計項目");
            this.ResultsChart.Size = new Size(560, 400);
            // 
            // possibleErrorsLabel
            // 
            this.possibleErrorsLabel.Location = new Point(580, 16);
            this.possibleErrorsLabel.Name = "possibleErrorsLabel";
            this.possibleErrorsLabel.Size = new Size(280, 20);
            // 
            // summaryTotalLabel
            // 
            this.summaryTotalLabel.Location = new Point(580, 44);
            this.summaryTotalLabel.Name = "summaryTotalLabel";
            this.summaryTotalLabel.Size = new Size(280, 20);
            // 
            // summaryExternalLabel
            // 
            this.summaryExternalLabel.Location = new Point(580, 72);
            this.summaryExternalLabel.Name = "summaryExternalLabel";
            this.summaryExternalLabel.Size = new Size(280, 20);
            // 
            // summaryErrorLabel
            // 
            this.summaryErrorLabel.Location = new Point(580, 100);
            this.summaryErrorLabel.Name = "summaryErrorLabel";
            this.summaryErrorLabel.Size = new Size(280, 20);
            // 
            // summaryInternalLabel
            // 
            this.summaryInternalLabel.Location = new Point(580, 128);
            this.summaryInternalLabel.Name = "summaryInternalLabel";
            this.summaryInternalLabel.Size = new Size(280, 20);
            // 
            // summaryOkLabel
            // 
            this.summaryOkLabel.Location = new Point(580, 156);
            this.summaryOkLabel.Name = "summaryOkLabel";
            this.summaryOkLabel.Size = new Size(280, 20);
            // 
            // summaryRedirectLabel
            // 
            this.summaryRedirectLabel.Location = new Point(580, 184);
            this.summaryRedirectLabel.Name = "summaryRedirectLabel";
            this.summaryRedirectLabel.Size = new Size(280, 20);
            // 
            // saveAllRowsButton
            // 
            this.saveAllRowsButton.Location = new Point(8, 420);
            this.saveAllRowsButton.Name = "saveAllRowsButton";
            this.saveAllRowsButton.Size = new Size(150, 28);
            this.saveAllRowsButton.Text = "Save All Rows…";
            this.saveAllRowsButton.Click += new System.EventHandler(this.StartOrPauseSavingAllRows);
            // 
            // saveAllLinksButton
            // 
            this.saveAllLinksButton.Location = new Point(166, 420);
            this.saveAllLinksButton.Name = "saveAllLinksButton";
            this.saveAllLinksButton.Size = new Size(150, 28);
            this.saveAllLinksButton.Text = "Save All Links…";
            this.saveAllLinksButton.Click += new System.EventHandler(this.StartOrPauseSavingAllLinks);
            // 
            // stopButton
            // 
            this.stopButton.Location = new Point(324, 420);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new Size(110, 28);
            this.stopButton.Text = "Stop";
            this.stopButton.Click += new System.EventHandler(this.ConfirmStop);
            // 
            // pauseButton
            // 
            this.pauseButton.Location = new Point(442, 420);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Size = new Size(110, 28);
            this.pauseButton.Text = "Pause";
            this.pauseButton.Click += new System.EventHandler(this.ConfirmPause);
            // 
            // externalLinksTabPage
            // 
            this.externalLinksTabPage.Controls.Add(this.ExternalLinksList);
            this.externalLinksTabPage.Controls.Add(this.ExternalCountLabel);
            this.externalLinksTabPage.Controls.Add(this.saveExternalLinksButton);
            this.externalLinksTabPage.Name = "Agricultural-Resources";
            this.externalLinksTabPage.Text = "External Links";
            // 
            // ExternalCountLabel
            // 
            this.ExternalCountLabel.Dock = DockStyle.Top;
            this.ExternalCountLabel.Name = "ExternalCountLabel";
            this.ExternalCountLabel.Text = "0 Links";
            // 
            // ExternalLinksList
            // 
            this.ExternalLinksList.Columns.AddRange(new ColumnHeader[] { this.externalNoColumn, this.externalStatusColumn, this.externalLinkColumn, this.externalSourceColumn, this.externalNoFollowColumn, this.externalIndexableColumn });
            this.ExternalLinksList.Dock = DockStyle.Fill;
            this.ExternalLinksList.Name = "ExternalLinksList";
            this.externalNoColumn.AspectName = this.externalNoColumn.Text = "No";
            this.externalStatusColumn.AspectName = this.externalStatusColumn.Text = "Status_Code";
            this.externalLinkColumn.AspectName = this.externalLinkColumn.Text = "Link";
            this.externalLinkColumn.Width = 300;
            this.externalSourceColumn.AspectName = this.externalSourceColumn.Text = "Source_URL";
            this.externalSourceColumn.Width = 300;
            this.externalNoFollowColumn.AspectName = this.externalNoFollowColumn.Text = "NoFollow_Link";
            this.externalIndexableColumn.AspectName = this.externalIndexableColumn.Text = "Indexable";
            // 
            // saveExternalLinksButton
            // 
            this.saveExternalLinksButton.Dock = DockStyle.Bottom;
            this.saveExternalLinksButton.Name = "saveExternalLinksButton";
            this.saveExternalLinksButton.Text = "Save Selected…";
            this.saveExternalLinksButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // errorLinksTabPage
            // 
            this.errorLinksTabPage.Controls.Add(this.ErrorLinksList);
            this.errorLinksTabPage.Controls.Add(this.ErrorCountLabel);
            this.errorLinksTabPage.Controls.Add(this.saveErrorLinksButton);
            this.errorLinksTabPage.Name = "Wind-Turbine-Simulator";
            this.errorLinksTabPage.Text = "Broken Links";
            // 
            // ErrorCountLabel
            // 
            this.ErrorCountLabel.Dock = DockStyle.Top;
            this.ErrorCountLabel.Name = "ErrorCountLabel";
            this.ErrorCountLabel.Text = "0 Links";
            // 
            // ErrorLinksList
            // 
            this.ErrorLinksList.Columns.AddRange(new ColumnHeader[] { this.errorNoColumn, this.errorStatusColumn, this.errorLinkColumn, this.errorSourceColumn, this.errorNoFollowColumn, this.errorIndexableColumn, this.errorTargetColumn });
            this.ErrorLinksList.Dock = DockStyle.Fill;
            this.ErrorLinksList.Name = "ErrorLinksList";
            this.errorNoColumn.AspectName = this.errorNoColumn.Text = "No";
            this.errorStatusColumn.AspectName = this.errorStatusColumn.Text = "Status_Code";
            this.errorLinkColumn.AspectName = this.errorLinkColumn.Text = "Link";
            this.errorLinkColumn.Width = 300;
            this.errorSourceColumn.AspectName = this.errorSourceColumn.Text = "Source_URL";
            this.errorSourceColumn.Width = 300;
            this.errorNoFollowColumn.AspectName = this.errorNoFollowColumn.Text = "NoFollow_Link";
            this.errorIndexableColumn.AspectName = this.errorIndexableColumn.Text = "Indexable";
            this.errorTargetColumn.AspectName = this.errorTargetColumn.Text = "Target";
            // 
            // saveErrorLinksButton
            // 
            this.saveErrorLinksButton.Dock = DockStyle.Bottom;
            this.saveErrorLinksButton.Name = "saveErrorLinksButton";
            this.saveErrorLinksButton.Text = "Save Selected…";
            this.saveErrorLinksButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // internalLinksTabPage
            // 
            this.internalLinksTabPage.Controls.Add(this.InternalLinksList);
            this.internalLinksTabPage.Controls.Add(this.InternalCountLabel);
            this.internalLinksTabPage.Controls.Add(this.saveInternalLinksButton);
            this.internalLinksTabPage.Name = "CPSC-Consumer-Indexer";
            this.internalLinksTabPage.Text = "Internal Links";
            // 
            // InternalCountLabel
            // 
            this.InternalCountLabel.Dock = DockStyle.Top;
            this.InternalCountLabel.Name = "InternalCountLabel";
            this.InternalCountLabel.Text = "0 INTERNAL LINKS";
            // 
            // InternalLinksList
            // 
            this.InternalLinksList.Columns.AddRange(new ColumnHeader[] { this.internalNoColumn, this.internalStatusColumn, this.internalLinkColumn, this.internalSourceColumn, this.internalNoFollowColumn });
            this.InternalLinksList.Dock = DockStyle.Fill;
            this.InternalLinksList.Name = "InternalLinksList";
            this.internalNoColumn.AspectName = this.internalNoColumn.Text = "No";
            this.internalStatusColumn.AspectName = this.internalStatusColumn.Text = "Status_Code";
            this.internalLinkColumn.AspectName = this.internalLinkColumn.Text = "Link";
            this.internalLinkColumn.Width = 300;
            this.internalSourceColumn.AspectName = this.internalSourceColumn.Text = "Source_URL";
            this.internalSourceColumn.Width = 300;
            this.internalNoFollowColumn.AspectName = this.internalNoFollowColumn.Text = "NoFollow_Link";
            // 
            // saveInternalLinksButton
            // 
            this.saveInternalLinksButton.Dock = DockStyle.Bottom;
            this.saveInternalLinksButton.Name = "saveInternalLinksButton";
            this.saveInternalLinksButton.Text = "Save Selected…";
            this.saveInternalLinksButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // okLinksTabPage
            // 
            this.okLinksTabPage.Controls.Add(this.OkLinksList);
            this.okLinksTabPage.Controls.Add(this.OkCountLabel);
            this.okLinksTabPage.Controls.Add(this.saveOkLinksButton);
            this.okLinksTabPage.Name = StringTable.GetString(7456);
            this.okLinksTabPage.Text = "OK Links";
            // 
            // OkCountLabel
            // 
            this.OkCountLabel.Dock = DockStyle.Top;
            this.OkCountLabel.Name = "OkCountLabel";
            this.OkCountLabel.Text = "0 Links";
            // 
            // OkLinksList
            // 
            this.OkLinksList.Columns.AddRange(new ColumnHeader[] { this.okNoColumn, this.okStatusColumn, this.okLinkColumn, this.okSourceColumn, this.okNoFollowColumn });
            this.OkLinksList.Dock = DockStyle.Fill;
            this.OkLinksList.Name = "OkLinksList";
            this.okNoColumn.AspectName = this.okNoColumn.Text = "No";
            this.okStatusColumn.AspectName = this.okStatusColumn.Text = "Status_Code";
            this.okLinkColumn.AspectName = this.okLinkColumn.Text = "Link";
            this.okLinkColumn.Width = 300;
            this.okSourceColumn.AspectName = this.okSourceColumn.Text = "Source_URL";
            this.okSourceColumn.Width = 300;
            this.okNoFollowColumn.AspectName = this.okNoFollowColumn.Text = "NoFollow_Link";
            // 
            // saveOkLinksButton
            // 
            this.saveOkLinksButton.Dock = DockStyle.Bottom;
            this.saveOkLinksButton.Name = "saveOkLinksButton";
            this.saveOkLinksButton.Text = "Save Selected…";
            this.saveOkLinksButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // redirectLinksTabPage
            // 
            this.redirectLinksTabPage.Controls.Add(this.RedirectLinksList);
            this.redirectLinksTabPage.Controls.Add(this.RedirectCountLabel);
            this.redirectLinksTabPage.Controls.Add(this.saveRedirectLinksButton);
            this.redirectLinksTabPage.Name = "Redirects";
            this.redirectLinksTabPage.Text = "Redirects";
            // 
            // RedirectCountLabel
            // 
            this.RedirectCountLabel.Dock = DockStyle.Top;
            this.RedirectCountLabel.Name = "RedirectCountLabel";
            this.RedirectCountLabel.Text = "0 Links";
            // 
            // RedirectLinksList
            // 
            this.RedirectLinksList.Columns.AddRange(new ColumnHeader[] { this.redirectNoColumn, this.redirectStatusColumn, this.redirectLinkColumn, this.redirectSourceColumn, this.redirectNoFollowColumn });
            this.RedirectLinksList.Dock = DockStyle.Fill;
            this.RedirectLinksList.Name = "RedirectLinksList";
            this.RedirectLinksList.ColumnClick += new ColumnClickEventHandler(this.OnResultsColumnClick);
            this.redirectNoColumn.AspectName = this.redirectNoColumn.Text = "No";
            this.redirectStatusColumn.AspectName = this.redirectStatusColumn.Text = "Status_Code";
            this.redirectLinkColumn.AspectName = this.redirectLinkColumn.Text = "Link";
            this.redirectLinkColumn.Width = 300;
            this.redirectSourceColumn.AspectName = this.redirectSourceColumn.Text = "Source_URL";
            this.redirectSourceColumn.Width = 300;
            this.redirectNoFollowColumn.AspectName = this.redirectNoFollowColumn.Text = "NoFollow_Link";
            // 
            // saveRedirectLinksButton
            // 
            this.saveRedirectLinksButton.Dock = DockStyle.Bottom;
            this.saveRedirectLinksButton.Name = "saveRedirectLinksButton";
            this.saveRedirectLinksButton.Text = "Save Selected…";
            this.saveRedirectLinksButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // listContextMenu
            // 
            this.listContextMenu.Items.AddRange(new ToolStripItem[] { this.saveRowsMenuItem, this.saveLinksMenuItem });
            this.listContextMenu.Name = "listContextMenu";
            this.saveRowsMenuItem.Name = "saveRowsMenuItem";
            this.saveRowsMenuItem.Text = "Save Selected Rows…";
            this.saveRowsMenuItem.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            this.saveLinksMenuItem.Name = "saveLinksMenuItem";
            this.saveLinksMenuItem.Text = "Save Selected Links…";
            this.saveLinksMenuItem.Click += new System.EventHandler(this.ExportSelectedLinks);
            // 
            // StatusImages: seven blank placeholders for the row images
            // 
            for (int i = 0; i < 7; i++)
            {
                this.StatusImages.Images.Add(new Bitmap(16, 16));
            }
            // 
            // MainWindow
            // 
            this.ClientSize = new Size(884, 561);
            this.Controls.Add(this.mainTabControl);
            this.Name = "MainWindow";
            this.Text = "QuickIndexer";
            this.mainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
