/*
 * Crawls one website and sorts the checked links into result lists on the form. StartLinkCheck
 * seeds six parallel lists with the entered address and starts StartCheckThreads on a background
 * thread. That method walks the lists by index and runs CheckLink on at most two worker threads at
 * once. CheckLink requests each URL without following redirects and sends same-host links to
 * AddInternalLinkRow. When such a link returns a 2xx HTML page, CheckLink scans it with
 * GetLinksFromWebsite and GetLine and appends the new absolute URLs for the loop to pick up. Links
 * on other hosts go to AddExternalLinkRow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;


namespace HEICConverterWizard
{
	public partial class MainWindow : Form
	{
        /// <summary>
        /// Adds a same-host link as a numbered internal row and, by status class, as an OK or
        /// redirect row, then refreshes the count labels and the chart labels. Worker threads call
        /// it, so when the list needs it, the method re-invokes itself on the UI thread. Any
        /// exception is swallowed, which leaves no row.
        /// </summary>
        void AddInternalLinkRow(string strLink, string strSource, int statusCode, bool noFollow)
        {
            try
            {
                if (InternalLinksList.InvokeRequired == false)
                {
                    int externalCount = ExternalLinksList.Items.Count;
                    int internalNumber = InternalLinksList.Items.Count + 1;
                    string noFollowText = string.Empty;
                    System.Drawing.Image noFollowImage = null;

                    if (noFollow == true)
                    {
                        noFollowText = "HEIC";
                        noFollowImage = StatusImages.Images[3];
                    }

                    // Only a status whose text begins with "2" switches from image 6 to image 1,
                    // so status 0 (no response) keeps image 6.
                    System.Drawing.Image statusImage = StatusImages.Images[6];
                    if (statusCode.ToString().StartsWith("2"))
                    {
                        statusImage = StatusImages.Images[1];
                    }

                    InternalLinksList.AddObjects(new List<ListColumns>
                    {
                        new ListColumns {
                            No = internalNumber,
                            Status_Code = statusCode.ToString(),
                            Link = strLink,
                            Source_URL = strSource,
                            NoFollow_Link = noFollowText,
                            ImageLink = statusImage,
                            ImageSource_URL = StatusImages.Images[2],
                            ImageNoFollow_Link = noFollowImage
                        }
                    });

                    InternalCountLabel.Text = internalNumber + " INTERNAL LINKS";

                    // The first digit picks the extra list: 204 also goes to the OK list and 301
                    // to the redirect list, while 404 or 0 stays only in the internal list.
                    if (statusCode.ToString().StartsWith("2"))
                    {
                        int number = OkLinksList.Items.Count + 1;
                        noFollowText = string.Empty;
                        if (noFollow == true) noFollowText = "HEIC";

                        OkLinksList.AddObjects(new List<ListColumns>
                        {
                            new ListColumns {
                                No = number,
                                Status_Code = statusCode.ToString(),
                                Link = strLink,
                                Source_URL = strSource,
                                NoFollow_Link = noFollowText,
                                ImageLink = statusImage,
                                ImageSource_URL = StatusImages.Images[2],
                                ImageNoFollow_Link = noFollowImage
                            }
                        });

                        OkCountLabel.Text = OkLinksList.Items.Count + " INTERNAL LINKS";
                    }
                    else if (statusCode.ToString().StartsWith("3"))
                    {
                        int number = RedirectLinksList.Items.Count + 1;
                        noFollowText = string.Empty;
                        if (noFollow == true) noFollowText = "HEIC";

                        RedirectLinksList.AddObjects(new List<ListColumns>
                        {
                            new ListColumns {
                                No = number,
                                Status_Code = statusCode.ToString(),
                                Link = strLink,
                                Source_URL = strSource,
                                NoFollow_Link = noFollowText,
                                ImageLink = statusImage,
                                ImageSource_URL = StatusImages.Images[2],
                                ImageNoFollow_Link = noFollowImage
                            }
                        });

                        RedirectCountLabel.Text = RedirectLinksList.Items.Count + " INTERNAL LINKS";
                    }

                    // Points 0 to 4 show the external count read before the new row, the error
                    // count, the internal total, then the OK and redirect counts.
                    ResultsChart.Series["統計項目"].Points[0].Label = externalCount.ToString();
                    ResultsChart.Series["統計項目"].Points[1].Label = ErrorLinksList.Items.Count.ToString();
                    ResultsChart.Series["統計項目"].Points[2].Label = internalNumber.ToString();
                    ResultsChart.Series["統計項目"].Points[3].Label = OkLinksList.Items.Count.ToString();
                    ResultsChart.Series["統計項目"].Points[4].Label = RedirectLinksList.Items.Count.ToString();
                }
                else
                {
                    // Invoke blocks this worker until the UI thread has run the same call with
                    // these arguments.
                    Invoke(new AddInternalLinkRowHandler(AddInternalLinkRow), new object[] { strLink, strSource, statusCode, noFollow });
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Reads a WebClient's last response from its private "_webResponse" field by reflection.
		/// It returns the numeric status and its description, or 0 and null when the field is not
		/// found or holds no HttpWebResponse.
		/// </summary>
		private static int GetResponseStatus(WebClient client, out string statusDescription)
		{
			FieldInfo field = client.GetType().GetField("_webResponse", BindingFlags.Instance | BindingFlags.NonPublic);
			if (field != null)
			{
				HttpWebResponse response = field.GetValue(client) as HttpWebResponse;
				if (response != null)
				{
					statusDescription = response.StatusDescription;
					return (int)response.StatusCode;
				}
			}
			statusDescription = null;
			return 0;
		}

		/// <summary>
		/// Returns the href values of anchors in the HTML, raw and possibly relative, skipping
		/// repeats on this page and values already in strURLList. Each kept link's source line goes
		/// to offset at the same position. Empty input returns an empty list at once.
		/// </summary>
		public static List<string> GetLinksFromWebsite(string htmlSource, ref List<int> offset, List<string> strURLList)
		{
            List<string> linksList = new List<string>();
			if (htmlSource == String.Empty)
				return linksList;
			try
			{
                //Loaded from the HtmlAgilityPack nuget package
                HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
				htmlDocument.LoadHtml(htmlSource);
				List<string> links = new List<string>();
				// SelectNodes yields null when no anchor has an href, so the foreach throws and
				// the catch returns the empty list; any other failure likewise drops the links
				// already gathered.
				foreach (HtmlNode node in htmlDocument.DocumentNode.SelectNodes("//a[@href]"))
				{
					string href = "";

                    try
                    {
                        href = node.Attributes["href"].Value;
                    }
                    catch
                    {
                        href = node.Attributes["HREF"].Value;
                    }

                    // The comparison is on raw text, so a relative href never matches an absolute
                    // queued URL; CheckLink de-duplicates again after resolving.
                    if (!links.Contains(href) && !strURLList.Contains(href))
                    {
                        #region Link Clean
                        offset.Add(node.Line);

                        try
                        {
                            links.Add(node.Attributes["href"].Value);
                        }
                        catch
                        {
                            links.Add(node.Attributes["HREF"].Value);
                        }
                        #endregion
                    }
				}
                return links;
			}
			catch (System.Exception)
			{
				return linksList;
			}
		}

		private string GetLine(string page, int lineNumber)
		{
			string content = page.Replace("Line content: \n", "");
			string[] lines = content.Split('\n');
			if (lines.Length >= lineNumber)
			{
				return lines[lineNumber - 1];
			}
			return null;
		}

		/// <summary>
		/// For an HTTP error status such as 404, the response comes from the WebException. When
		/// there is none, for example when the host is unreachable, response stays null. Other
		/// exception types reach the caller.
		/// </summary>
		private void GetResponseOrError(HttpWebRequest request, ref HttpWebResponse response)
		{
			try { response = (HttpWebResponse)request.GetResponse(); }
			catch (WebException ex) { response = (HttpWebResponse)ex.Response; }
		}

		/// <summary>
		/// The lists can grow while this runs, so the count is re-read on every pass; firstThread
		/// and secondThread are the only two worker slots.
		/// </summary>
		private void StartCheckThreads()
		{
            try
            {
                Thread firstThread = null;
                Thread secondThread = null;
                int statusCounter = 0;
                int index = 0;
                while (index < LinkUrls.Count)
                {
                    // The loop stops on IsStopped, when RetryCount reaches 100 with RetryLimited
                    // set, or when it reaches 500 without ExtendedRetries. With RetryLimited off
                    // and ExtendedRetries on, only IsStopped ends it.
                    if (!((RetryLimited ? RetryCount < 100 : true) && (ExtendedRetries || RetryCount < 500) && !IsStopped))
                    {
                        break;
                    }
                    try
                    {
                        // statusCounter is only changed in the else branch, so the text is set on
                        // every pass, e.g. "3 of 10" at index 2 with ten URLs known.
                        if (statusCounter == 0)
                        {
                            SetStatusText(index + 1 + " of " + LinkUrls.Count);
                        }
                        else
                        {
                            statusCounter++;
                            if (statusCounter >= 25) statusCounter = 0;
                        }
                    }
                    catch { }
                    try
                    {
                        // These locals are declared inside the loop body, so each thread's
                        // delegate captures this entry's values rather than later ones.
                        string link = LinkUrls[index];
                        string sourceUrl = LinkSources[index];
                        string linkText = LinkTexts[index];
                        string altText = LinkAltTexts[index];
                        bool noFollow = LinkNoFollowFlags[index];
                        bool imageLink = LinkImageFlags[index];

                        try
                        {
                            // With both slots busy, waiting for the first one frees it; the else
                            // branch below then starts the new check in that slot.
                            if (firstThread != null && firstThread.IsAlive && secondThread != null && secondThread.IsAlive)
                            {
                                firstThread.Join();
                            }
                        }
                        catch { }
                        try
                        {
                            if (firstThread != null && firstThread.IsAlive)
                            {
                                secondThread = new Thread(delegate()
                                {
                                    CheckLink(link, sourceUrl, linkText, altText, noFollow, imageLink);
                                });
                                secondThread.Start();
                            }
                            else
                            {
                                firstThread = new Thread(delegate()
                                {
                                    CheckLink(link, sourceUrl, linkText, altText, noFollow, imageLink);
                                });
                                firstThread.Start();
                                // On the last URL known so far, such as a lone start address, the
                                // check is awaited so the links it finds are queued before the
                                // loop compares index with the count.
                                if (index == LinkUrls.Count - 1)
                                {
                                    firstThread.Join();
                                }
                            }
                        }
                        catch (System.Exception)
                        {

                        }
                    }
                    catch
                    {

                    }
                    index++;
                    //The checks still running may add links: wait for them before the loop tests the count
                    if (index == LinkUrls.Count)
                    {
                        try
                        {
                            if (firstThread != null && firstThread.IsAlive) firstThread.Join();
                            if (secondThread != null && secondThread.IsAlive) secondThread.Join();
                        }
                        catch { }
                    }
                }
                //Fail safe
                try
                {
                    if (firstThread != null && firstThread.IsAlive) firstThread.Join();
                }
                catch { }
                try
                {
                    if (secondThread != null && secondThread.IsAlive) secondThread.Join();
                }
                catch { }

            }
            catch
            {

            }
		}

		delegate void AddInternalLinkRowHandler(string strLink, string strSource, int statusCode, bool crawler);

		private void StartLinkCheck(object sender, EventArgs e)
		{
			if (addressTextBox.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Please enter the address of a website!", messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			siteAddress = addressTextBox.Text.Trim();
			IsStopped = false;

			ExternalLinksList.Items.Clear();
			ErrorLinksList.Items.Clear();
			InternalLinksList.Items.Clear();
			OkLinksList.Items.Clear();
			RedirectLinksList.Items.Clear();

			LinkUrls.Clear();
			LinkSources.Clear();
			LinkTexts.Clear();
			LinkAltTexts.Clear();
			LinkNoFollowFlags.Clear();
			LinkImageFlags.Clear();

			// The start address is seeded as its own source with empty text and false flags;
			// LinkUrls gets it last, as in CheckLink.
			LinkSources.Add(siteAddress);
			LinkTexts.Add(string.Empty);
			LinkAltTexts.Add(string.Empty);
			LinkNoFollowFlags.Add(false);
			LinkImageFlags.Add(false);
			LinkUrls.Add(siteAddress);

			// As a background thread the crawl does not keep the process alive on exit, and this
			// handler returns at once.
			linkCheckThread = new Thread(new ThreadStart(StartCheckThreads));
			linkCheckThread.IsBackground = true;
			linkCheckThread.Start();
		}

		/// <summary>
		/// Runs on a worker thread and swallows every exception, so a URL that cannot be requested
		/// or parsed produces no row.
		/// </summary>
		private void CheckLink(string strLink, string strSource, string strText, string strAlt, bool noFollow, bool imageLink)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strLink);
				// A 301 or 302 is reported with its own status rather than with the status of its
				// target.
				request.AllowAutoRedirect = false;
				HttpWebResponse response = null;
				GetResponseOrError(request, ref response);

				int statusCode = response == null ? 0 : (int)response.StatusCode;
				bool isHtml = response != null && response.ContentType != null && response.ContentType.Contains("text/html");
				bool isSuccess = statusCode.ToString().StartsWith("2");
				Uri pageUri = new Uri(strLink);

				// Only hosts are compared, so a different scheme or port still counts as internal
				// while a subdomain of the site counts as external.
				if (pageUri.Host == new Uri(siteAddress).Host)
				{
					AddInternalLinkRow(strLink, strSource, statusCode, noFollow);

					// Only same-host pages that answered 2xx with HTML are read and scanned;
					// external pages are never crawled.
					if (isSuccess && isHtml)
					{
						string page;
						using (StreamReader reader = new StreamReader(response.GetResponseStream()))
						{
							page = reader.ReadToEnd();
						}

						List<int> offsets = new List<int>();
						List<string> links = GetLinksFromWebsite(page, ref offsets, LinkUrls);
						for (int i = 0; i < links.Count; i++)
						{
							Uri linkUri;
							// Relative hrefs resolve against this page's URL; anything that is not
							// http or https afterwards, such as a mailto link, is skipped.
							if (!Uri.TryCreate(pageUri, links[i], out linkUri) || (linkUri.Scheme != Uri.UriSchemeHttp && linkUri.Scheme != Uri.UriSchemeHttps))
								continue;

							// The whole source line of the anchor serves as the link text, so
							// "nofollow" or "<img" anywhere on that line flags every link found on
							// it.
							string line = GetLine(page, offsets[i]) ?? string.Empty;
							// Both workers may append at once. Under the lock, the contains check
							// and the six appends act as one step, so a URL is queued only once.
							lock (LinkUrls)
							{
								if (LinkUrls.Contains(linkUri.AbsoluteUri))
									continue;

								//LinkUrls last: StartCheckThreads reads the others at the index it counts in LinkUrls
								LinkSources.Add(strLink);
								LinkTexts.Add(line);
								LinkAltTexts.Add(string.Empty);
								LinkNoFollowFlags.Add(line.Contains("nofollow"));
								LinkImageFlags.Add(line.Contains("<img"));
								LinkUrls.Add(linkUri.AbsoluteUri);
							}
						}
					}
				}
				else
				{
					// Anything outside 2xx and 3xx, including status 0, is marked broken; the last
					// flag tests the link text for "target=".
					bool isBroken = !isSuccess && !statusCode.ToString().StartsWith("3");
					AddExternalLinkRow(strLink, strSource, statusCode, noFollow, isBroken, isHtml, strText.Contains("target="));
				}

				// The response is closed only now, after the page body has been read from its
				// stream.
				if (response != null)
					response.Close();

				UpdateCounts(strLink);
			}
			catch
			{

			}
		}
	}
}
