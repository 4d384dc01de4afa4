/*
 * xUnit tests that drive a shown MainWindow through its controls, found by name, and check its
 * lists, labels, chart, file tree and saved CSV files. Dialog answers are queued with Ui.Answer
 * before the click that opens the dialog. Tests then wait on a named worker thread, or on the scan
 * group box hiding, before asserting. Scans and saves pick a folder through a picker that starts
 * at Environment.CurrentDirectory, so tests point it at a fresh folder and answer Ok.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using HEICConverterWizard;
using Xunit;

public class MainWindowTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance for every test, so each test starts with its own window.
    /// </summary>
    readonly MainWindow window = new MainWindow();

    public MainWindowTests()
    {
        window.Show();
    }

    public void Dispose()
    {
        // Runs after every test and closes that test's window.
        window.Dispose();
    }

    ListView List(string name)
    {
        return Ui.Find<ListView>(window, name);
    }

    static string[] Column(ListView list, int column)
    {
        // Column indexes follow the designer's column order: 1 is Status_Code, 2 Link, 3
        // Source_URL, 4 NoFollow_Link and, on the error list, 6 Target.
        return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
    }

    void CheckLinks(TestSite site)
    {
        // Types the address, starts the check, and returns only after linkCheckThread has ended,
        // so the lists are complete.
        Ui.Find<TextBox>(window, "addressTextBox").Text = site.Address;
        Ui.Click(window, "startButton");
        Ui.WaitForThread(window, "linkCheckThread");
    }

    // Saving to a folder where nothing can be written tells the user so.
    static void SaveFailsWithAMessage(Action save)
    {
        // The picker starts here, and new folders cannot be created under /proc, so the save has
        // to fail.
        Environment.CurrentDirectory = "/proc";
        bool told = false;
        // The first answer accepts the folder; the second records that an error message appeared
        // and dismisses it.
        Ui.Answer(Ui.Ok, dialog => { told = true; Ui.Ok(dialog); });
        save();
        Assert.True(told);
    }

    static string SavedFolder(string chosen)
    {
        // Each save makes exactly one subfolder with this prefix in the chosen folder; Single
        // throws on none or several, which is why every save uses a fresh folder.
        return Directory.GetDirectories(chosen, "QuickIndexer-Single-Merge--*").Single();
    }

    [Fact]
    public void OpensOnTheStartTabWithInstructionsAndTheChart()
    {
        Assert.Equal("startTabPage", Ui.Find<TabControl>(window, "mainTabControl").SelectedTab.Name);
        Assert.Contains("Check Links", Ui.Find<RichTextBox>(window, "instructionsTextBox").Text);
        // The series holds five points, one per result list, in the order external, error,
        // internal, OK, redirect.
        Assert.Equal(5, Ui.Find<Chart>(window, "ResultsChart").Series["統計項目"].Points.Count);
    }

    [Fact]
    public void ScanFolderListsHeicFilesAndTheFoldersThatHoldThem()
    {
        // The layout holds a lowercase and an uppercase .heic, a non-HEIC file and a folder with
        // nothing in it.
        string folder = Ui.NewFolder();
        File.WriteAllText(Path.Combine(folder, "a.heic"), "");
        File.WriteAllText(Path.Combine(folder, "b.txt"), "");
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        File.WriteAllText(Path.Combine(folder, "sub", "c.HEIC"), "");
        Directory.CreateDirectory(Path.Combine(folder, "empty"));
        Environment.CurrentDirectory = folder;

        Ui.Answer(Ui.Ok);
        Ui.Click(window, "browseSourceButton");
        Ui.WaitUntil(() => !Ui.Find<GroupBox>(window, "scanGroupBox").Visible);

        // The tree has the machine name at the top, then the chosen folder, then its contents.
        TreeNode machine = Ui.Find<TreeView>(window, "fileTree").Nodes.Cast<TreeNode>().Single();
        Assert.Equal(Environment.MachineName, machine.Text);
        TreeNode root = machine.Nodes.Cast<TreeNode>().Single();
        Assert.Equal(folder, root.Text);
        // b.txt and the empty folder are left out, and c.HEIC is matched regardless of case.
        Assert.Equal(new[] { "a.heic", "sub" }, root.Nodes.Cast<TreeNode>().Select(node => node.Text));
        Assert.Equal("c.HEIC", root.Nodes[1].Nodes.Cast<TreeNode>().Single().Text);
    }

    [Fact]
    public void AddFilesListsThePickedFilesWithoutTheirEnding()
    {
        string folder = Ui.NewFolder();
        File.WriteAllText(Path.Combine(folder, "one.heic"), "");
        File.WriteAllText(Path.Combine(folder, "two.heic"), "");
        Environment.CurrentDirectory = folder;

        Ui.Answer(dialog =>
        {
            // Writes both quoted paths into the dialog's one empty combo box, the file-name field,
            // before accepting.
            dialog.Controls.OfType<ComboBox>().Single(box => box.Text == "").Text = "\"" + folder + "/one.heic\" \"" + folder + "/two.heic\"";
            Ui.Ok(dialog);
        });
        Ui.Click(window, "addFilesButton");
        Ui.WaitUntil(() => !Ui.Find<GroupBox>(window, "scanGroupBox").Visible);

        TreeNode root = Ui.Find<TreeView>(window, "fileTree").Nodes[0].Nodes.Cast<TreeNode>().Single();
        Assert.Equal(folder, root.Text);
        // Picked files appear under their folder without the .heic ending.
        Assert.Equal(new[] { "one", "two" }, root.Nodes.Cast<TreeNode>().Select(node => node.Text));
    }

    [Fact]
    public void CancelEndsTheScanBeforeItListsFiles()
    {
        string folder = Ui.NewFolder();
        File.WriteAllText(Path.Combine(folder, "a.heic"), "");
        Environment.CurrentDirectory = folder;

        Ui.Answer(Ui.Ok);
        Ui.Click(window, "browseSourceButton");
        // The scan waits for this thread to add its nodes, so Cancel comes before any file.
        Assert.True(Ui.Find<Button>(window, "cancelButton").Visible);
        Ui.Click(window, "cancelButton");
        Ui.WaitUntil(() => !Ui.Find<GroupBox>(window, "scanGroupBox").Visible);

        TreeNode root = Ui.Find<TreeView>(window, "fileTree").Nodes[0].Nodes.Cast<TreeNode>().Single();
        // The chosen folder is still listed, but no file was added under it.
        Assert.Empty(root.Nodes);
        Assert.False(Ui.Find<Button>(window, "cancelButton").Visible);
    }

    [Fact]
    public void CheckingASiteFillsTheFiveListsTheirCountsAndTheChart()
    {
        using (TestSite site = new TestSite())
        {
            CheckLinks(site);

            // Same port and path as the site's own /missing, but under the host name localhost; it
            // is expected among the external links.
            string elsewhere = "http://localhost:" + new Uri(site.Address).Port + "/missing";
            // Paths are sorted so the check does not depend on the order in which rows were added.
            Assert.Equal(new[] { "/", "/missing", "/moved", "/moved2", "/page", "/page2" },
                Column(List("InternalLinksList"), 2).Select(link => new Uri(link).AbsolutePath).OrderBy(path => path));
            ListViewItem missing = List("InternalLinksList").Items.Cast<ListViewItem>().Single(item => item.SubItems[2].Text.EndsWith("/missing"));
            // /missing answers 404 and is reported as found on the start page.
            Assert.Equal(new[] { "404", site.Address }, new[] { missing.SubItems[1].Text, missing.SubItems[3].Text });
            Assert.Equal("HEIC", List("InternalLinksList").Items.Cast<ListViewItem>().Single(item => item.SubItems[2].Text.EndsWith("/page2")).SubItems[4].Text);
            Assert.Equal(new[] { "200", "200", "200" }, Column(List("OkLinksList"), 1));
            // Sorted because the order of the two 301 rows and the 302 row is not fixed.
            Assert.Equal(new[] { "301", "301", "302" }, Column(List("RedirectLinksList"), 1).OrderBy(code => code));

            ListViewItem external = List("ExternalLinksList").Items.Cast<ListViewItem>().Single(item => item.SubItems[2].Text == elsewhere);
            Assert.Equal(new[] { "404", site.Address }, new[] { external.SubItems[1].Text, external.SubItems[3].Text });
            // The error list holds the no-answer row with status 0 and the 404 row.
            Assert.Equal(new[] { "0", "404" }, Column(List("ErrorLinksList"), 1).OrderBy(code => code));
            Assert.Equal("Yes", List("ErrorLinksList").Items.Cast<ListViewItem>().Single(item => item.SubItems[2].Text == elsewhere).SubItems[6].Text);

            Assert.Equal("3 Links", Ui.Find<Label>(window, "ExternalCountLabel").Text);
            Assert.Equal("2 Links", Ui.Find<Label>(window, "ErrorCountLabel").Text);
            Assert.Equal("6 INTERNAL LINKS", Ui.Find<Label>(window, "InternalCountLabel").Text);
            Assert.Equal("9 possible errors(s)", Ui.Find<Label>(window, "possibleErrorsLabel").Text);
            // The summary labels and chart point labels carry the same five counts in the same
            // order.
            Assert.Equal(new[] { "3", "2", "6", "3", "3" },
                new[] { "summaryExternalLabel", "summaryErrorLabel", "summaryInternalLabel", "summaryOkLabel", "summaryRedirectLabel" }.Select(label => Ui.Find<Label>(window, label).Text));
            Assert.Equal(new[] { "3", "2", "6", "3", "3" }, Ui.Find<Chart>(window, "ResultsChart").Series["統計項目"].Points.Select(point => point.Label));
            Assert.StartsWith("Working on ", Ui.Find<Label>(window, "statusTextLabel").Text);
        }
        // A second site whose page links /slow and /page; the internal list must contain the site
        // address followed by "late".
        using (TestSite site = new TestSite("<html><body>\n<a href=\"/slow\">Slow</a>\n<a href=\"/page\">Page</a>\n</body></html>"))
        {
            CheckLinks(site);
            Assert.Contains(site.Address + "late", Column(List("InternalLinksList"), 2));
        }
    }

    [Fact]
    public void AnEmptyAddressStartsNothingAndOneThatDoesNotAnswerIsListedWithStatus0()
    {
        Ui.Answer(Ui.Ok);
        // With an empty address, Ok dismisses the message and no check thread is created.
        Ui.Click(window, "startButton");
        Assert.Null(Ui.ThreadIn(window, "linkCheckThread"));

        // FreePort supplies a port nothing answers on, so the only internal row gets status 0.
        Ui.Find<TextBox>(window, "addressTextBox").Text = "http://localhost:" + Ui.FreePort() + "/";
        Ui.Click(window, "startButton");
        Ui.WaitForThread(window, "linkCheckThread");
        Assert.Equal("0", List("InternalLinksList").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
        // Point 2 is the internal count, here the single unanswered address.
        Assert.Equal("1", Ui.Find<Chart>(window, "ResultsChart").Series["統計項目"].Points[2].Label);
    }

    [Fact]
    public void SaveSelectedWritesTheHeaderAndTheSelectedRows()
    {
        using (TestSite site = new TestSite())
        {
            CheckLinks(site);
            ListView list = List("InternalLinksList");
            // Rows 0 and 2 are selected, so the CSV's first field reads 1 and 3 and the last field
            // is empty.
            list.Items[0].Selected = true;
            list.Items[2].Selected = true;
            string chosen = Ui.NewFolder();
            Environment.CurrentDirectory = chosen;

            // Both dialogs the save opens are answered Ok.
            Ui.Answer(Ui.Ok, Ui.Ok);
            Ui.Click(window, "saveInternalLinksButton");

            string file = Directory.GetFiles(SavedFolder(chosen), "QuickIndexer-CPSC-*.csv").Single();
            Assert.Equal(new[]
            {
                "\"ImageID\",\"ImageURI\",\"ImageURL\",\"DownloadName\"",
                "\"1\",\"" + list.Items[0].SubItems[2].Text + "\",\"" + site.Address + "\",",
                "\"3\",\"" + list.Items[2].SubItems[2].Text + "\",\"" + site.Address + "\","
            }, File.ReadAllLines(file));
            // Saving the same selection again into /proc must show an error message.
            SaveFailsWithAMessage(() => Ui.Click(window, "saveInternalLinksButton"));
        }
    }

    [Fact]
    public void SaveSelectedLinksWritesOneLinkALine()
    {
        using (TestSite site = new TestSite())
        {
            CheckLinks(site);
            ListView list = List("OkLinksList");
            // Shows the list's tab first so the list has a window handle before rows are selected.
            Ui.SelectTabOf(list);
            list.Items[1].Selected = true;
            list.Items[2].Selected = true;
            string chosen = Ui.NewFolder();
            Environment.CurrentDirectory = chosen;

            Ui.Answer(Ui.Ok, Ui.Ok);
            list.ContextMenuStrip.Items["saveLinksMenuItem"].PerformClick();

            string file = Directory.GetFiles(SavedFolder(chosen), "QuickIndexer-NOAA-*.csv").Single();
            // Rows 1 and 2 of the three were selected, so the file is every link except the first,
            // one per line with no header.
            Assert.Equal(Column(list, 2).Skip(1), File.ReadAllLines(file));
            SaveFailsWithAMessage(() => list.ContextMenuStrip.Items["saveLinksMenuItem"].PerformClick());
        }
    }

    [Fact]
    public void SaveAllWritesEveryRowOrEveryLinkOfTheFiveLists()
    {
        using (TestSite site = new TestSite())
        {
            CheckLinks(site);
            string[] lists = { "ExternalLinksList", "ErrorLinksList", "InternalLinksList", "OkLinksList", "RedirectLinksList" };
            // Paired with lists by index; these are the tab page names the designer assigns, used
            // in the saved file names.
            string[] files = { "Agricultural-Resources", "Wind-Turbine-Simulator", "CPSC-Consumer-Indexer", "NOAA-Weather-Stations", "Redirects" };
            foreach (string button in new[] { "saveAllRowsButton", "saveAllLinksButton" })
            {
                string chosen = Ui.NewFolder();
                Environment.CurrentDirectory = chosen;

                Ui.Answer(Ui.Ok);
                Ui.Click(window, button);
                // While a save-all runs, its button reads Suspend.
                Assert.Equal("Suspend", Ui.Find<Button>(window, button).Text);
                // Paused with Yes while it waits for the rows: nothing is saved until Resume.
                Thread thread = Ui.ThreadIn(window, "saveAllThread");
                while ((thread.ThreadState & ThreadState.WaitSleepJoin) == 0)
                    Thread.Sleep(10);
                // Yes pauses the save, the button switches to Resume, and the output folder exists
                // but is still empty.
                Ui.Answer(Ui.Press("Yes"));
                Ui.Click(window, button);
                Assert.Equal("Resume", Ui.Find<Button>(window, button).Text);
                Assert.Empty(Directory.GetFiles(SavedFolder(chosen)));
                // Clicking again resumes the save, and the test waits for the thread to finish.
                Ui.Answer(Ui.Ok);
                Ui.Click(window, button);
                Ui.WaitForThread(window, "saveAllThread");

                string saved = SavedFolder(chosen);
                for (int i = 0; i < lists.Length; i++)
                {
                    string[] lines = File.ReadAllLines(Path.Combine(saved, "QuickIndexer-" + files[i] + ".csv"));
                    string[] links = Column(List(lists[i]), 2);
                    if (button == "saveAllRowsButton")
                        Assert.Equal(links, lines.Skip(1).Select(line => line.Split(',')[1].Trim('"')));
                    else
                        Assert.Equal(links, lines);
                }
            }
            // After both saves finish, the rows button is back to its starting text and enabled.
            Assert.Equal("Save All Rows…", Ui.Find<Button>(window, "saveAllRowsButton").Text);
            Assert.True(Ui.Find<Button>(window, "saveAllRowsButton").Enabled);
        }
    }

    [Fact]
    public void SuspendAnsweredYesDisablesTheSaveButtons()
    {
        string[] saveButtons = { "saveExternalLinksButton", "saveErrorLinksButton", "saveInternalLinksButton", "saveOkLinksButton", "saveRedirectLinksButton" };
        foreach (string suspend in new[] { "suspendButton", "stopButton", "pauseButton" })
        {
            // A fresh window per button, so an earlier Yes cannot leave the save buttons already
            // disabled.
            using (MainWindow other = new MainWindow())
            {
                other.Show();
                Ui.Answer(Ui.Press("No"));
                Ui.Click(other, suspend);
                // Answering No leaves all five save buttons enabled; answering Yes disables them
                // all.
                Assert.All(saveButtons, name => Assert.True(Ui.Find<Button>(other, name).Enabled));

                Ui.Answer(Ui.Press("Yes"));
                Ui.Click(other, suspend);
                Assert.All(saveButtons, name => Assert.False(Ui.Find<Button>(other, name).Enabled));
            }
        }
    }

    [Fact]
    public void ClickingARedirectsColumnSortsThenReverses()
    {
        using (TestSite site = new TestSite())
        {
            CheckLinks(site);
            ListView list = List("RedirectLinksList");
            Ui.SelectTabOf(list);
            // OnColumnClick is protected, so it is invoked through reflection to raise ColumnClick
            // as a header click would; the designer wires that event to OnResultsColumnClick only
            // on this list.
            MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);

            // Links are not integers, so the expected order is case-insensitive ordinal text, the
            // same as the sorter.
            string[] sorted = Column(list, 2).OrderBy(link => link, StringComparer.OrdinalIgnoreCase).ToArray();

            columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(2) });
            Assert.Equal(sorted, Column(list, 2));
            // A second click on the same column must reverse the order.
            columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(2) });
            Assert.Equal(sorted.Reverse(), Column(list, 2));
        }
    }
}
