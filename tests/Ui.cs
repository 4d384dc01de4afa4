/*
 * Test helpers that drive a Windows Forms window and serve a small local website. Ui finds
 * controls by name, brings their tab forward and clicks them, and answers modal dialogs from a
 * timer queued before the action that opens them. It waits by pumping messages under a 60-second
 * limit, and it makes temporary folders and free ports. TestSite answers fixed pages, redirects
 * and 404s over HttpListener. Parallel tests are disabled because dialogs are picked from the
 * process-wide Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the window as a user does: controls by name, dialogs answered from a timer.
static class Ui
{
    /// <summary>
    /// Throws if the dialog has no AcceptButton set.
    /// </summary>
    public static readonly Action<Form> Ok = dialog => ((Button)dialog.AcceptButton).PerformClick();

    public static Action<Form> Press(string text)
    {
        // Ampersand mnemonic markers are stripped, so a button labelled "&Yes" matches "Yes";
        // First throws if no button matches.
        return dialog => dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
    }

    public static T Find<T>(Form window, string name) where T : Control
    {
        // Searches all nested controls; Single throws unless exactly one control has that name.
        return (T)window.Controls.Find(name, true).Single();
    }

    public static void SelectTabOf(Control control)
    {
        Control page = control;
        // The control must sit inside a TabPage, or the walk reaches a null parent and throws.
        while (!(page is TabPage))
            page = page.Parent;
        ((TabControl)page.Parent).SelectedTab = (TabPage)page;
    }

    // As a user does: shows the button's tab, then clicks it.
    public static void Click(Form window, string name)
    {
        Button button = Find<Button>(window, name);
        SelectTabOf(button);
        button.PerformClick();
    }

    // Each answer, in turn, answers the next modal dialog that opens.
    public static void Answer(params Action<Form>[] answers)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
        // A Forms timer ticks on the UI thread, so it keeps firing inside a dialog's own message
        // loop while ShowDialog blocks the caller.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        Form answered = null;
        timer.Tick += (sender, e) =>
        {
            // The last open modal form is taken as the newest dialog; answered stops a dialog that
            // is still closing from using up the next answer on a later tick.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog == null || dialog == answered)
                return;
            answered = dialog;
            queue.Dequeue()(dialog);
            // If fewer dialogs open than there are answers, the timer keeps running.
            if (queue.Count == 0)
                timer.Stop();
        };
        timer.Start();
    }

    // The thread that the window's named field holds.
    public static Thread ThreadIn(Form window, string field)
    {
        // Reads a private instance field; a wrong name makes GetField return null and the call
        // throw.
        return (Thread)window.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
    }

    // Pumps the window's messages until the thread that the named field holds has ended.
    public static void WaitForThread(Form window, string field)
    {
        Thread thread = ThreadIn(window, field);
        WaitUntil(() => !thread.IsAlive);
    }

    public static void WaitUntil(Func<bool> done)
    {
        // Each pass runs pending UI messages, so work posted to the window's thread still runs
        // while the test waits; the assert fails after 60 seconds.
        DateTime end = DateTime.Now.AddSeconds(60);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static string NewFolder()
    {
        // The "N" format gives a GUID of 32 hex digits with no dashes, so each call makes a new
        // folder.
        string folder = Path.Combine(Path.GetTempPath(), "quickindexer-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static int FreePort()
    {
        // Port 0 lets the system pick a free port; the listener is stopped so the caller can bind
        // that port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

// A small site on 127.0.0.1; its links written with host localhost count as another site's.
sealed class TestSite : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    public readonly string Address;
    readonly string startPage;

    public TestSite(string page = null)
    {
        int port = Ui.FreePort();
        Address = "http://127.0.0.1:" + port + "/";
        // Links cover a page, a 301 and a 302 redirect, a 404, a nofollow link, and the same 404
        // and redirect under localhost. The last link points to a second free port where nothing
        // listens.
        startPage = "<html><body>\n" +
            "<a href=\"/page\">Page</a>\n" +
            "<a href=\"moved\">Moved</a>\n" +
            "<a href=\"/moved2\">Moved again</a>\n" +
            "<a href=\"/missing\">Missing</a>\n" +
            "<a href=\"/page2\" rel=\"nofollow\">No follow</a>\n" +
            "<a href=\"http://localhost:" + port + "/missing\" target=\"_blank\">Missing elsewhere</a>\n" +
            "<a href=\"http://localhost:" + port + "/moved\">Moved elsewhere</a>\n" +
            "<a href=\"http://localhost:" + Ui.FreePort() + "/closed\">Closed</a>\n" +
            "</body></html>";
        startPage = page ?? startPage;
        listener.Prefixes.Add(Address);
        // Both prefixes are registered, so requests to localhost reach this same listener.
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            // Once Dispose closes the listener, GetContext throws and the serving thread ends.
            try { context = listener.GetContext(); }
            catch { return; }
            string path = context.Request.Url.AbsolutePath;
            HttpListenerResponse response = context.Response;
            // /page2 is not HTML, so its link is not followed.
            string body = path == "/page2" ? "<a href=\"/hidden\">Hidden</a>" : "<html><body>Page</body></html>";
            if (path == "/")
                body = startPage;
            else if (path == "/slow")
            {
                // Answers late, with a link that is found while the last listed link is checked.
                Thread.Sleep(1000);
                body = "<html><body><a href=\"/late\">Late</a></body></html>";
            }
            else if (path == "/moved" || path == "/moved2")
            {
                // Both redirects send the client to "/page".
                response.StatusCode = path == "/moved" ? 301 : 302;
                response.RedirectLocation = "/page";
            }
            else if (path != "/page" && path != "/page2")
                response.StatusCode = 404;
            // Only /page2 is sent as text/plain; every other response, errors included, is
            // text/html.
            response.ContentType = path == "/page2" ? "text/plain" : "text/html";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
