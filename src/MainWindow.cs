/*
 * Builds the main wizard form and prepares its result views once the designer-created controls
 * exist. The constructor first calls InitializeComponent, then loads RTF instructions, opens the
 * first wizard tab and sets up five ObjectListView result lists. All five lists get hyperlink
 * cells, one shared context menu and one shared column sorter. It then adds five coloured,
 * labelled points to a named chart series. ShowWizardStep turns a 1-based step number into the tab
 * control's 0-based page index, and the viewMode field holds the step the constructor opens.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using BrightIdeasSoftware;
using HtmlAgilityPack;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;

namespace HEICConverterWizard
{
    public partial class MainWindow : Form
    {
        private TreeNode addedNode;
        public List<string> ListSelectedPath;
        private int processedCount;
        private int totalCount;
        public string strSourceDirectory;
        private bool isSaving;
        private Thread saveAllThread;
        private Thread scanThread;
        private string outputFolder;
        private bool ExtendedRetries;
        private Thread linkCheckThread;
        private TreeNode hoveredTreeNode;
        private bool RetryLimited;
        private TabControl mainTabControl;
        private TabPage startTabPage;
        private Button browseSourceButton;
        private ImageList smallImageList;
        private ImageList largeImageList;
        private RichTextBox instructionsTextBox;
        private Button aboutButton;
        private Panel headerPanel;
        private Label headerLabel;
        private Panel summaryPanel;
        private Panel footerPanel;
        private Label footerLabel;
        private Panel progressPanel;
        private Label progressLabel;
        private Panel statusPanel;
        private Label statusLabel;
        private Button startButton;
        private Label elapsedLabel;
        private Panel toolbarPanel;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripSeparator fileMenuSeparator;
        private ToolStripMenuItem saveRowsMenuItem;
        private ToolStripSeparator exportMenuSeparator;
        private ToolStripMenuItem saveLinksMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripSeparator selectMenuSeparator;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem refreshMenuItem;
        private ContextMenuStrip listContextMenu;
        private TabPage summaryTabPage;
        private Label summaryTitleLabel;
        private LinkLabel websiteLinkLabel;
        private Label versionLabel;
        private LinkLabel supportLinkLabel;
        private Label authorLabel;
        private Label licenseLabel;
        private Label copyrightLabel;
        private Label contactLabel;
        private LinkLabel donateLinkLabel;
        private FolderBrowserDialog folderBrowserDialog;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private Panel browsePanel;
        private Button browseFolderButton;
        private Label sourceLabel;
        private Label formatLabel;
        private ComboBox formatComboBox;
        private TextBox addressTextBox;
        private Label destinationLabel;
        private ProgressBar conversionProgressBar;
        private Panel treePanel;
        private TreeView fileTree;
        private Label treeHintLabel;
        private Label selectionLabel;
        private GroupBox scanGroupBox;
        private Button cancelButton;
        private Label pathLabel;
        private ProgressBar scanProgressBar;
        private BackgroundWorker saveWorker;
        private OpenFileDialog heicOpenFileDialog;
        private Label fileCountLabel;
        private Button addFilesButton;
        private Button suspendButton;
        private TextBox directoryTextBox;
        private Label outputLabel;
        private Label possibleErrorsLabel;
        private ProgressBar fileProgressBar;
        private Panel filesPanel;
        private Button clearFilesButton;
        private Button browseOutputButton;
        private Chart ResultsChart;
        private Label summaryInternalLabel;
        private Label summaryExternalLabel;
        private Label summaryTotalLabel;
        private Label messageCountLabel;
        private Label attachmentLabel;
        private Label errorLabel;
        private TabPage internalLinksTabPage;
        private Label logTitleLabel;
        private Label InternalCountLabel;
        private ProgressBar logProgressBar;
        private ObjectListView InternalLinksList;
        private OLVColumn internalNoFollowColumn;
        private OLVColumn redirectNoFollowColumn;
        private TextBox logTextBox;
        private TabPage externalLinksTabPage;
        private Label ExternalCountLabel;
        private ProgressBar mboxProgressBar;
        private ListViewColumnSorterInternal columnSorter;
        private ObjectListView ExternalLinksList;
        private OLVColumn externalNoColumn;
        private OLVColumn externalStatusColumn;
        private OLVColumn externalLinkColumn;
        private TextBox emailFilterTextBox;
        private Label emailFilterLabel;
        private OLVColumn externalSourceColumn;
        private OLVColumn externalNoFollowColumn;
        private OLVColumn externalIndexableColumn;
        private TabPage okLinksTabPage;
        private Label emailTitleLabel;
        private Label OkCountLabel;
        private ProgressBar emailProgressBar;
        private ObjectListView OkLinksList;
        private OLVColumn okNoColumn;
        private OLVColumn okStatusColumn;
        private OLVColumn okLinkColumn;
        private TextBox contactFilterTextBox;
        private ContextMenuStrip contactContextMenu;
        private ToolStripMenuItem contactOpenMenuItem;
        private ToolStripMenuItem contactExportMenuItem;
        private ToolStripMenuItem contactCopyMenuItem;
        private ToolStripMenuItem contactDeleteMenuItem;
        private ToolStripMenuItem contactRefreshMenuItem;
        private TabPage redirectLinksTabPage;
        private Label contactTitleLabel;
        private Label RedirectCountLabel;
        private ProgressBar contactProgressBar;
        private ObjectListView RedirectLinksList;
        private OLVColumn redirectNoColumn;
        private OLVColumn redirectStatusColumn;
        private OLVColumn redirectSourceColumn;
        private OLVColumn redirectLinkColumn;
        private TextBox attachmentFilterTextBox;
        private Label summaryRedirectLabel;
        private Label summaryOkLabel;
        private Label attachmentHintLabel;
        private Label attachmentCountLabel;
        private Button saveExternalLinksButton;
        private Button saveAllLinksButton;
        private Button saveAllRowsButton;
        private Button saveInternalLinksButton;
        private Button saveOkLinksButton;
        private Button saveRedirectLinksButton;
        private ToolStripMenuItem helpMenuItem;
        private Button saveLogButton;
        private Button clearLogButton;
        private Button copyLogButton;
        private Button pauseButton;
        private Button resumeButton;
        private Button stopButton;
        private OLVColumn internalNoColumn;
        private OLVColumn internalStatusColumn;
        private OLVColumn internalLinkColumn;
        private OLVColumn internalSourceColumn;
        private ToolStripMenuItem viewMenuItem;
        private TabPage errorLinksTabPage;
        private Button runDiagnosticsButton;
        private Button diagnosticsCopyButton;
        private Button saveErrorLinksButton;
        private Label ErrorCountLabel;
        private ProgressBar diagnosticsProgressBar;
        private ObjectListView ErrorLinksList;
        private OLVColumn errorLinkColumn;
        private OLVColumn errorStatusColumn;
        private OLVColumn errorSourceColumn;
        private OLVColumn errorTargetColumn;
        private OLVColumn errorIndexableColumn;
        private TextBox diagnosticsFilterTextBox;
        private Label diagnosticsFilterLabel;
        private Label summaryErrorLabel;
        private Label diagnosticsStatusLabel;
        private ImageList StatusImages;
        private OLVColumn errorNoFollowColumn;
        private OLVColumn errorNoColumn;
        private TabPage optionsTabPage;
        private CheckBox includeAttachmentsCheckBox;
        private OLVColumn okSourceColumn;
        private OLVColumn okNoFollowColumn;
        private OLVColumn optionsTypeColumn;
        private CheckBox overwriteCheckBox;
        private CheckBox splitFilesCheckBox;
        private CheckBox openAfterConvertCheckBox;
        private Label statusTextLabel;
        /// <summary>
        /// These path and name fields start as empty strings rather than null, so calls such as
        /// Length or string comparisons on them work before anything is assigned.
        /// </summary>
        private string lastSourcePath = string.Empty;
        private string lastOutputPath = string.Empty;
        private string currentFileName = string.Empty;
        private bool fromFileDialog = false;
        private string currentMessage = string.Empty;
        private int RetryCount = 0;
        private int savedRowCount = 0;
        private int saveMode = 0;
        private int skippedCount = 0;
        private string logFilePath = string.Empty;
        private string tempFolderPath = string.Empty;
        /// <summary>
        /// ArrayList is non-generic and stores items as object, so anything read back from it must
        /// be cast to its real type.
        /// </summary>
        public ArrayList srcMboxFiles = new ArrayList();
        private string defaultFileName = string.Empty;
        private bool IsStopped = false;
        private string siteAddress = string.Empty;
        private string exportFolderPath = string.Empty;
        private string messageCaption = string.Empty;
        /// <summary>
        /// Wizard steps are counted from 1, not 0. This starting value of 1 is passed to
        /// ShowWizardStep in the constructor, which opens tab index 0, the first page.
        /// </summary>
        private int viewMode = 1;
        /// <summary>
        /// The stopwatch is created stopped, so Elapsed reads zero until Start is called on it.
        /// </summary>
        private Stopwatch elapsedStopwatch = new Stopwatch();
        private System.ComponentModel.IContainer components = null;
        private int pageNumber = 1;
        /// <summary>
        /// Each of these lists is created empty together with the form, so code can add to it or
        /// count it without a null check.
        /// </summary>
        List<string> LinkUrls = new List<string>();
        List<string> LinkSources = new List<string>();
        List<string> LinkTexts = new List<string>();
        List<string> LinkAltTexts = new List<string>();
        List<bool> LinkNoFollowFlags = new List<bool>();
        List<bool> LinkImageFlags = new List<bool>();
        List<string> recentFilePaths = new List<string>();

        /// <summary>
        /// Order matters in this constructor: every control it touches is created by
        /// InitializeComponent, so all setup must come after that call.
        /// </summary>
        public MainWindow()
        {
            // Windows Form 設計工具支援的必要項
            InitializeComponent();              


            // 在 InitializeComponent() 呼叫之後加入任何建構函式程式碼
            instructionsTextBox.Rtf = Properties.Resources.Terms;
            // With viewMode at 1, ShowWizardStep sets SelectedIndex to 1 - 1 = 0, so the form
            // opens on the first tab page.
            ShowWizardStep(viewMode);
            // UseHyperlinks lets ObjectListView draw and handle hyperlink cells, but only in
            // columns that are marked as hyperlink columns.
            ExternalLinksList.UseHyperlinks = true;
            ErrorLinksList.UseHyperlinks = true;
            InternalLinksList.UseHyperlinks = true;
            OkLinksList.UseHyperlinks = true;
            RedirectLinksList.UseHyperlinks = true;

            // All five lists share one ContextMenuStrip instance, so the same menu items appear
            // whichever list is right-clicked.
            ExternalLinksList.ContextMenuStrip = listContextMenu;
            ErrorLinksList.ContextMenuStrip = listContextMenu;
            InternalLinksList.ContextMenuStrip = listContextMenu;
            OkLinksList.ContextMenuStrip = listContextMenu;
            RedirectLinksList.ContextMenuStrip = listContextMenu;

            // One sorter object is assigned to all five lists. Any sort state it keeps, such as a
            // column or direction, is therefore shared by every list, not held per list.
            this.columnSorter = new ListViewColumnSorterInternal();
            this.ExternalLinksList.ListViewItemSorter = this.columnSorter;
            this.ErrorLinksList.ListViewItemSorter = this.columnSorter;
            this.InternalLinksList.ListViewItemSorter = this.columnSorter;
            this.OkLinksList.ListViewItemSorter = this.columnSorter;
            this.RedirectLinksList.ListViewItemSorter = this.columnSorter;

            // Titles.Add appends to the chart's title collection, so every form built this way
            // adds its own title to its own chart.
            ResultsChart.Titles.Add("Time Distribution");
            //新增資料點
            ResultsChart.Series["統計項目"].Points.Add(40);
            //已下載(0)
            ResultsChart.Series["統計項目"].Points[0].LegendText = "已下載";
            // The fixed indexes 0 to 4 line up with the five Add calls in order. This only works
            // if the series, looked up by its exact name, has no points before this code runs.
            ResultsChart.Series["統計項目"].Points[0].Color = System.Drawing.Color.Green;
            // Label text is set to white so it stays readable on this point's green fill and on
            // the other fills below.
            ResultsChart.Series["統計項目"].Points[0].LabelForeColor = System.Drawing.Color.White;
            //下載中(1)
            ResultsChart.Series["統計項目"].Points.Add(40);
            // Index 1 is the second Add, also with a Y value of 40. Dark green sets it apart from
            // the green point at index 0.
            ResultsChart.Series["統計項目"].Points[1].LegendText = "下載中";
            ResultsChart.Series["統計項目"].Points[1].Color = System.Drawing.Color.DarkGreen;
            ResultsChart.Series["統計項目"].Points[1].LabelForeColor = System.Drawing.Color.White;
            //已備份
            ResultsChart.Series["統計項目"].Points.Add(40);
            // Index 2 is the third point added with a value of 40, giving three equal values of 40
            // before the two smaller ones.
            ResultsChart.Series["統計項目"].Points[2].LegendText = "已備份";
            ResultsChart.Series["統計項目"].Points[2].Color = System.Drawing.Color.Black;
            ResultsChart.Series["統計項目"].Points[2].LabelForeColor = System.Drawing.Color.White;


            //未下載(3)
            ResultsChart.Series["統計項目"].Points.Add(30);
            // Index 3 is the fourth Add call. Its red fill keeps white label text readable, as
            // with the darker fills before it.
            ResultsChart.Series["統計項目"].Points[3].LegendText = "未下載";
            ResultsChart.Series["統計項目"].Points[3].Color = System.Drawing.Color.Red;
            ResultsChart.Series["統計項目"].Points[3].LabelForeColor = System.Drawing.Color.White;
            //已刪除
            ResultsChart.Series["統計項目"].Points.Add(30);
            // Index 4 is the fifth and last point; its blue fill completes the five distinct
            // colours in the series.
            ResultsChart.Series["統計項目"].Points[4].LegendText = "已刪除";
            ResultsChart.Series["統計項目"].Points[4].Color = System.Drawing.Color.Blue;
            ResultsChart.Series["統計項目"].Points[4].LabelForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// The step number is 1-based, so callers pass 1 for the first tab page. Choosing a page by
        /// changing SelectedIndex also raises the tab control's selection-change events.
        /// </summary>
        private void ShowWizardStep(int step)
        {
            // Subtracting 1 maps step 1 to index 0 and step 3 to index 2. The value must land
            // inside the tab page range that TabControl accepts.
            mainTabControl.SelectedIndex = step - 1;
        }
    }
}
