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
            if (disposing && conversionThread != null && (conversionThread.ThreadState & System.Threading.ThreadState.Suspended) != 0)
            {
                isConverting = false;
                conversionThread.Resume();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTabControl = new TabControl();
            this.convertTabPage = new TabPage();
            this.instructionsTextBox = new RichTextBox();
            this.sourcePathTextBox = new TextBox();
            this.startButton = new Button();
            this.removeFilesButton = new Button();
            this.directoryTextBox = new TextBox();
            this.browseSourceButton = new Button();
            this.addFilesButton = new Button();
            this.optionsGroupBox = new GroupBox();
            this.cancelButton = new Button();
            this.fileTree = new TreeView();
            this.optionsHintLabel = new Label();
            this.mboxOpenFileDialog = new OpenFileDialog();
            this.summaryTabPage = new TabPage();
            this.ResultsChart = new Chart();
            this.sizeLabel = new Label();
            this.dateRangeLabel = new Label();
            this.chartNoteLabel = new Label();
            this.diagnosticsHintLabel = new Label();
            this.chartTitleLabel = new Label();
            this.attachmentTitleLabel = new Label();
            this.attachmentFilterLabel = new Label();
            this.previewButton = new Button();
            this.exportSelectedButton = new Button();
            this.stopButton = new Button();
            this.pauseButton = new Button();
            this.mboxTabPage = new TabPage();
            this.mboxTitleLabel = new Label();
            this.TotalLinksList = new ObjectListView();
            this.emailSubjectColumn = new OLVColumn();
            this.emailFromColumn = new OLVColumn();
            this.emailDateColumn = new OLVColumn();
            this.emailSizeColumn = new OLVColumn();
            this.emailToColumn = new OLVColumn();
            this.emailAttachmentColumn = new OLVColumn();
            this.exportAllButton = new Button();
            this.diagnosticsTabPage = new TabPage();
            this.diagnosticsLabel = new Label();
            this.ErrorLinksList = new ObjectListView();
            this.diagnosticsIdColumn = new OLVColumn();
            this.diagnosticsStatusColumn = new OLVColumn();
            this.diagnosticsNameColumn = new OLVColumn();
            this.diagnosticsDetailColumn = new OLVColumn();
            this.diagnosticsIconColumn = new OLVColumn();
            this.diagnosticsCountColumn = new OLVColumn();
            this.diagnosticsTimeColumn = new OLVColumn();
            this.diagnosticsSaveButton = new Button();
            this.logTabPage = new TabPage();
            this.PrimaryCountLabel = new Label();
            this.PrimaryLinksList = new ObjectListView();
            this.logTimeColumn = new OLVColumn();
            this.logLevelColumn = new OLVColumn();
            this.logMessageColumn = new OLVColumn();
            this.logSourceColumn = new OLVColumn();
            this.mboxNameColumn = new OLVColumn();
            this.openFolderButton = new Button();
            this.emailTabPage = new TabPage();
            this.SecondaryCountLabel = new Label();
            this.SecondaryLinksList = new ObjectListView();
            this.contactNameColumn = new OLVColumn();
            this.contactEmailColumn = new OLVColumn();
            this.contactCountColumn = new OLVColumn();
            this.optionsNameColumn = new OLVColumn();
            this.optionsValueColumn = new OLVColumn();
            this.deleteSelectedButton = new Button();
            this.contactTabPage = new TabPage();
            this.TertiaryCountLabel = new Label();
            this.TertiaryLinksList = new ObjectListView();
            this.attachmentNameColumn = new OLVColumn();
            this.attachmentTypeColumn = new OLVColumn();
            this.attachmentPathColumn = new OLVColumn();
            this.attachmentSizeColumn = new OLVColumn();
            this.mboxSizeColumn = new OLVColumn();
            this.refreshListButton = new Button();
            this.listContextMenu = new ContextMenuStrip(this.components);
            this.exportMenuItem = new ToolStripMenuItem();
            this.copyMenuItem = new ToolStripMenuItem();
            this.StatusImages = new ImageList(this.components);
            this.conversionWorker = new System.ComponentModel.BackgroundWorker();
            this.mainTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.convertTabPage);
            this.mainTabControl.Controls.Add(this.summaryTabPage);
            this.mainTabControl.Controls.Add(this.mboxTabPage);
            this.mainTabControl.Controls.Add(this.diagnosticsTabPage);
            this.mainTabControl.Controls.Add(this.logTabPage);
            this.mainTabControl.Controls.Add(this.emailTabPage);
            this.mainTabControl.Controls.Add(this.contactTabPage);
            this.mainTabControl.Dock = DockStyle.Fill;
            this.mainTabControl.Name = "mainTabControl";
            // 
            // convertTabPage
            // 
            this.convertTabPage.Controls.Add(this.instructionsTextBox);
            this.convertTabPage.Controls.Add(this.sourcePathTextBox);
            this.convertTabPage.Controls.Add(this.startButton);
            this.convertTabPage.Controls.Add(this.removeFilesButton);
            this.convertTabPage.Controls.Add(this.directoryTextBox);
            this.convertTabPage.Controls.Add(this.browseSourceButton);
            this.convertTabPage.Controls.Add(this.addFilesButton);
            this.convertTabPage.Controls.Add(this.optionsGroupBox);
            this.convertTabPage.Controls.Add(this.fileTree);
            this.convertTabPage.Controls.Add(this.optionsHintLabel);
            this.convertTabPage.Name = "convertTabPage";
            this.convertTabPage.Text = "Start";
            // 
            // instructionsTextBox
            // 
            this.instructionsTextBox.Location = new Point(8, 8);
            this.instructionsTextBox.Name = "instructionsTextBox";
            this.instructionsTextBox.ReadOnly = true;
            this.instructionsTextBox.Size = new Size(860, 110);
            // 
            // sourcePathTextBox
            // 
            this.sourcePathTextBox.Location = new Point(8, 128);
            this.sourcePathTextBox.Name = "sourcePathTextBox";
            this.sourcePathTextBox.Size = new Size(560, 20);
            // 
            // startButton
            // 
            this.startButton.Location = new Point(576, 126);
            this.startButton.Name = "startButton";
            this.startButton.Size = new Size(140, 24);
            this.startButton.Text = "Check Links";
            this.startButton.Click += new System.EventHandler(this.StartLinkCheck);
            // 
            // removeFilesButton
            // 
            this.removeFilesButton.Location = new Point(724, 126);
            this.removeFilesButton.Name = "removeFilesButton";
            this.removeFilesButton.Size = new Size(140, 24);
            this.removeFilesButton.Text = "Suspend";
            this.removeFilesButton.Click += new System.EventHandler(this.ConfirmAndDisableFirstGroup);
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
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.cancelButton);
            this.optionsGroupBox.Location = new Point(8, 190);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Size = new Size(860, 50);
            this.optionsGroupBox.Text = "Scanning";
            this.optionsGroupBox.Visible = false;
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
            // optionsHintLabel
            // 
            this.optionsHintLabel.Location = new Point(8, 504);
            this.optionsHintLabel.Name = "optionsHintLabel";
            this.optionsHintLabel.Size = new Size(860, 20);
            // 
            // mboxOpenFileDialog
            // 
            this.mboxOpenFileDialog.Filter = "HEIC files (*.heic)|*.heic";
            this.mboxOpenFileDialog.Multiselect = true;
            // 
            // summaryTabPage
            // 
            this.summaryTabPage.Controls.Add(this.ResultsChart);
            this.summaryTabPage.Controls.Add(this.sizeLabel);
            this.summaryTabPage.Controls.Add(this.dateRangeLabel);
            this.summaryTabPage.Controls.Add(this.chartNoteLabel);
            this.summaryTabPage.Controls.Add(this.diagnosticsHintLabel);
            this.summaryTabPage.Controls.Add(this.chartTitleLabel);
            this.summaryTabPage.Controls.Add(this.attachmentTitleLabel);
            this.summaryTabPage.Controls.Add(this.attachmentFilterLabel);
            this.summaryTabPage.Controls.Add(this.previewButton);
            this.summaryTabPage.Controls.Add(this.exportSelectedButton);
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
            // sizeLabel
            // 
            this.sizeLabel.Location = new Point(580, 16);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new Size(280, 20);
            // 
            // dateRangeLabel
            // 
            this.dateRangeLabel.Location = new Point(580, 44);
            this.dateRangeLabel.Name = "dateRangeLabel";
            this.dateRangeLabel.Size = new Size(280, 20);
            // 
            // chartNoteLabel
            // 
            this.chartNoteLabel.Location = new Point(580, 72);
            this.chartNoteLabel.Name = "chartNoteLabel";
            this.chartNoteLabel.Size = new Size(280, 20);
            // 
            // diagnosticsHintLabel
            // 
            this.diagnosticsHintLabel.Location = new Point(580, 100);
            this.diagnosticsHintLabel.Name = "diagnosticsHintLabel";
            this.diagnosticsHintLabel.Size = new Size(280, 20);
            // 
            // chartTitleLabel
            // 
            this.chartTitleLabel.Location = new Point(580, 128);
            this.chartTitleLabel.Name = "chartTitleLabel";
            this.chartTitleLabel.Size = new Size(280, 20);
            // 
            // attachmentTitleLabel
            // 
            this.attachmentTitleLabel.Location = new Point(580, 156);
            this.attachmentTitleLabel.Name = "attachmentTitleLabel";
            this.attachmentTitleLabel.Size = new Size(280, 20);
            // 
            // attachmentFilterLabel
            // 
            this.attachmentFilterLabel.Location = new Point(580, 184);
            this.attachmentFilterLabel.Name = "attachmentFilterLabel";
            this.attachmentFilterLabel.Size = new Size(280, 20);
            // 
            // previewButton
            // 
            this.previewButton.Location = new Point(8, 420);
            this.previewButton.Name = "previewButton";
            this.previewButton.Size = new Size(150, 28);
            this.previewButton.Text = "Save All Rows…";
            this.previewButton.Click += new System.EventHandler(this.StartOrPauseProcessing);
            // 
            // exportSelectedButton
            // 
            this.exportSelectedButton.Location = new Point(166, 420);
            this.exportSelectedButton.Name = "exportSelectedButton";
            this.exportSelectedButton.Size = new Size(150, 28);
            this.exportSelectedButton.Text = "Save All Links…";
            this.exportSelectedButton.Click += new System.EventHandler(this.StartOrPauseSecondaryProcessing);
            // 
            // stopButton
            // 
            this.stopButton.Location = new Point(324, 420);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new Size(110, 28);
            this.stopButton.Text = "Stop";
            this.stopButton.Click += new System.EventHandler(this.ConfirmAndDisableSecondGroup);
            // 
            // pauseButton
            // 
            this.pauseButton.Location = new Point(442, 420);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Size = new Size(110, 28);
            this.pauseButton.Text = "Pause";
            this.pauseButton.Click += new System.EventHandler(this.ConfirmAndDisableThirdGroup);
            // 
            // mboxTabPage
            // 
            this.mboxTabPage.Controls.Add(this.TotalLinksList);
            this.mboxTabPage.Controls.Add(this.mboxTitleLabel);
            this.mboxTabPage.Controls.Add(this.exportAllButton);
            this.mboxTabPage.Name = "Agricultural-Resources";
            this.mboxTabPage.Text = "External Links";
            // 
            // mboxTitleLabel
            // 
            this.mboxTitleLabel.Dock = DockStyle.Top;
            this.mboxTitleLabel.Name = "mboxTitleLabel";
            this.mboxTitleLabel.Text = "0 Links";
            // 
            // TotalLinksList
            // 
            this.TotalLinksList.Columns.AddRange(new ColumnHeader[] { this.emailSubjectColumn, this.emailFromColumn, this.emailDateColumn, this.emailSizeColumn, this.emailToColumn, this.emailAttachmentColumn });
            this.TotalLinksList.Dock = DockStyle.Fill;
            this.TotalLinksList.Name = "TotalLinksList";
            this.emailSubjectColumn.AspectName = this.emailSubjectColumn.Text = "No";
            this.emailFromColumn.AspectName = this.emailFromColumn.Text = "Status_Code";
            this.emailDateColumn.AspectName = this.emailDateColumn.Text = "Link";
            this.emailDateColumn.Width = 300;
            this.emailSizeColumn.AspectName = this.emailSizeColumn.Text = "Source_URL";
            this.emailSizeColumn.Width = 300;
            this.emailToColumn.AspectName = this.emailToColumn.Text = "NoFollow_Link";
            this.emailAttachmentColumn.AspectName = this.emailAttachmentColumn.Text = "Indexable";
            // 
            // exportAllButton
            // 
            this.exportAllButton.Dock = DockStyle.Bottom;
            this.exportAllButton.Name = "exportAllButton";
            this.exportAllButton.Text = "Save Selected…";
            this.exportAllButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // diagnosticsTabPage
            // 
            this.diagnosticsTabPage.Controls.Add(this.ErrorLinksList);
            this.diagnosticsTabPage.Controls.Add(this.diagnosticsLabel);
            this.diagnosticsTabPage.Controls.Add(this.diagnosticsSaveButton);
            this.diagnosticsTabPage.Name = "Wind-Turbine-Simulator";
            this.diagnosticsTabPage.Text = "Broken Links";
            // 
            // diagnosticsLabel
            // 
            this.diagnosticsLabel.Dock = DockStyle.Top;
            this.diagnosticsLabel.Name = "diagnosticsLabel";
            this.diagnosticsLabel.Text = "0 Links";
            // 
            // ErrorLinksList
            // 
            this.ErrorLinksList.Columns.AddRange(new ColumnHeader[] { this.diagnosticsIdColumn, this.diagnosticsStatusColumn, this.diagnosticsNameColumn, this.diagnosticsDetailColumn, this.diagnosticsIconColumn, this.diagnosticsCountColumn, this.diagnosticsTimeColumn });
            this.ErrorLinksList.Dock = DockStyle.Fill;
            this.ErrorLinksList.Name = "ErrorLinksList";
            this.diagnosticsIdColumn.AspectName = this.diagnosticsIdColumn.Text = "No";
            this.diagnosticsStatusColumn.AspectName = this.diagnosticsStatusColumn.Text = "Status_Code";
            this.diagnosticsNameColumn.AspectName = this.diagnosticsNameColumn.Text = "Link";
            this.diagnosticsNameColumn.Width = 300;
            this.diagnosticsDetailColumn.AspectName = this.diagnosticsDetailColumn.Text = "Source_URL";
            this.diagnosticsDetailColumn.Width = 300;
            this.diagnosticsIconColumn.AspectName = this.diagnosticsIconColumn.Text = "NoFollow_Link";
            this.diagnosticsCountColumn.AspectName = this.diagnosticsCountColumn.Text = "Indexable";
            this.diagnosticsTimeColumn.AspectName = this.diagnosticsTimeColumn.Text = "Target";
            // 
            // diagnosticsSaveButton
            // 
            this.diagnosticsSaveButton.Dock = DockStyle.Bottom;
            this.diagnosticsSaveButton.Name = "diagnosticsSaveButton";
            this.diagnosticsSaveButton.Text = "Save Selected…";
            this.diagnosticsSaveButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // logTabPage
            // 
            this.logTabPage.Controls.Add(this.PrimaryLinksList);
            this.logTabPage.Controls.Add(this.PrimaryCountLabel);
            this.logTabPage.Controls.Add(this.openFolderButton);
            this.logTabPage.Name = "CPSC-Consumer-Indexer";
            this.logTabPage.Text = "Internal Links";
            // 
            // PrimaryCountLabel
            // 
            this.PrimaryCountLabel.Dock = DockStyle.Top;
            this.PrimaryCountLabel.Name = "PrimaryCountLabel";
            this.PrimaryCountLabel.Text = "0 INTERNAL LINKS";
            // 
            // PrimaryLinksList
            // 
            this.PrimaryLinksList.Columns.AddRange(new ColumnHeader[] { this.logTimeColumn, this.logLevelColumn, this.logMessageColumn, this.logSourceColumn, this.mboxNameColumn });
            this.PrimaryLinksList.Dock = DockStyle.Fill;
            this.PrimaryLinksList.Name = "PrimaryLinksList";
            this.logTimeColumn.AspectName = this.logTimeColumn.Text = "No";
            this.logLevelColumn.AspectName = this.logLevelColumn.Text = "Status_Code";
            this.logMessageColumn.AspectName = this.logMessageColumn.Text = "Link";
            this.logMessageColumn.Width = 300;
            this.logSourceColumn.AspectName = this.logSourceColumn.Text = "Source_URL";
            this.logSourceColumn.Width = 300;
            this.mboxNameColumn.AspectName = this.mboxNameColumn.Text = "NoFollow_Link";
            // 
            // openFolderButton
            // 
            this.openFolderButton.Dock = DockStyle.Bottom;
            this.openFolderButton.Name = "openFolderButton";
            this.openFolderButton.Text = "Save Selected…";
            this.openFolderButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // emailTabPage
            // 
            this.emailTabPage.Controls.Add(this.SecondaryLinksList);
            this.emailTabPage.Controls.Add(this.SecondaryCountLabel);
            this.emailTabPage.Controls.Add(this.deleteSelectedButton);
            this.emailTabPage.Name = StringTable.GetString(7456);
            this.emailTabPage.Text = "OK Links";
            // 
            // SecondaryCountLabel
            // 
            this.SecondaryCountLabel.Dock = DockStyle.Top;
            this.SecondaryCountLabel.Name = "SecondaryCountLabel";
            this.SecondaryCountLabel.Text = "0 Links";
            // 
            // SecondaryLinksList
            // 
            this.SecondaryLinksList.Columns.AddRange(new ColumnHeader[] { this.contactNameColumn, this.contactEmailColumn, this.contactCountColumn, this.optionsNameColumn, this.optionsValueColumn });
            this.SecondaryLinksList.Dock = DockStyle.Fill;
            this.SecondaryLinksList.Name = "SecondaryLinksList";
            this.contactNameColumn.AspectName = this.contactNameColumn.Text = "No";
            this.contactEmailColumn.AspectName = this.contactEmailColumn.Text = "Status_Code";
            this.contactCountColumn.AspectName = this.contactCountColumn.Text = "Link";
            this.contactCountColumn.Width = 300;
            this.optionsNameColumn.AspectName = this.optionsNameColumn.Text = "Source_URL";
            this.optionsNameColumn.Width = 300;
            this.optionsValueColumn.AspectName = this.optionsValueColumn.Text = "NoFollow_Link";
            // 
            // deleteSelectedButton
            // 
            this.deleteSelectedButton.Dock = DockStyle.Bottom;
            this.deleteSelectedButton.Name = "deleteSelectedButton";
            this.deleteSelectedButton.Text = "Save Selected…";
            this.deleteSelectedButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // contactTabPage
            // 
            this.contactTabPage.Controls.Add(this.TertiaryLinksList);
            this.contactTabPage.Controls.Add(this.TertiaryCountLabel);
            this.contactTabPage.Controls.Add(this.refreshListButton);
            this.contactTabPage.Name = "Redirects";
            this.contactTabPage.Text = "Redirects";
            // 
            // TertiaryCountLabel
            // 
            this.TertiaryCountLabel.Dock = DockStyle.Top;
            this.TertiaryCountLabel.Name = "TertiaryCountLabel";
            this.TertiaryCountLabel.Text = "0 Links";
            // 
            // TertiaryLinksList
            // 
            this.TertiaryLinksList.Columns.AddRange(new ColumnHeader[] { this.attachmentNameColumn, this.attachmentTypeColumn, this.attachmentPathColumn, this.attachmentSizeColumn, this.mboxSizeColumn });
            this.TertiaryLinksList.Dock = DockStyle.Fill;
            this.TertiaryLinksList.Name = "TertiaryLinksList";
            this.TertiaryLinksList.ColumnClick += new ColumnClickEventHandler(this.OnResultsColumnClick);
            this.attachmentNameColumn.AspectName = this.attachmentNameColumn.Text = "No";
            this.attachmentTypeColumn.AspectName = this.attachmentTypeColumn.Text = "Status_Code";
            this.attachmentPathColumn.AspectName = this.attachmentPathColumn.Text = "Link";
            this.attachmentPathColumn.Width = 300;
            this.attachmentSizeColumn.AspectName = this.attachmentSizeColumn.Text = "Source_URL";
            this.attachmentSizeColumn.Width = 300;
            this.mboxSizeColumn.AspectName = this.mboxSizeColumn.Text = "NoFollow_Link";
            // 
            // refreshListButton
            // 
            this.refreshListButton.Dock = DockStyle.Bottom;
            this.refreshListButton.Name = "refreshListButton";
            this.refreshListButton.Text = "Save Selected…";
            this.refreshListButton.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            // 
            // listContextMenu
            // 
            this.listContextMenu.Items.AddRange(new ToolStripItem[] { this.exportMenuItem, this.copyMenuItem });
            this.listContextMenu.Name = "listContextMenu";
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Text = "Save Selected Rows…";
            this.exportMenuItem.Click += new System.EventHandler(this.ExportSelectedRowsWithDetails);
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "Save Selected Links…";
            this.copyMenuItem.Click += new System.EventHandler(this.ExportSelectedRowsSimple);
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
