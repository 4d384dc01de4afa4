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
        void AddInternalLinkRow(string strLink, string strSource, int statusCode, bool crawler)
        {
            try
            {
                if (InternalLinksList.InvokeRequired == false)
                {
                    int num = ExternalLinksList.Items.Count;
                    int num2 = InternalLinksList.Items.Count + 1;
                    string nf = string.Empty;
                    System.Drawing.Image nfImg = null;

                    if (crawler == true)
                    {
                        nf = "HEIC";
                        nfImg = StatusImages.Images[3];
                    }

                    System.Drawing.Image iImg = StatusImages.Images[6];
                    if (statusCode.ToString().StartsWith("2"))
                    {
                        iImg = StatusImages.Images[1];
                    }

                    InternalLinksList.AddObjects(new List<ListColumns>
                    {
                        new ListColumns {
                            No = num2,
                            Status_Code = statusCode.ToString(),
                            Link = strLink,
                            Source_URL = strSource,
                            NoFollow_Link = nf,
                            ImageLink = iImg,
                            ImageSource_URL = StatusImages.Images[2],
                            ImageNoFollow_Link = nfImg
                        }
                    });

                    InternalCountLabel.Text = num2 + " INTERNAL LINKS";

                    if (statusCode.ToString().StartsWith("2"))
                    {
                        int nolinks = OkLinksList.Items.Count + 1;
                        nf = string.Empty;
                        if (crawler == true) nf = "HEIC";

                        OkLinksList.AddObjects(new List<ListColumns>
                        {
                            new ListColumns {
                                No = nolinks,
                                Status_Code = statusCode.ToString(),
                                Link = strLink,
                                Source_URL = strSource,
                                NoFollow_Link = nf,
                                ImageLink = iImg,
                                ImageSource_URL = StatusImages.Images[2],
                                ImageNoFollow_Link = nfImg
                            }
                        });

                        OkCountLabel.Text = OkLinksList.Items.Count + " INTERNAL LINKS";
                    }
                    else if (statusCode.ToString().StartsWith("3"))
                    {
                        int nolinks = RedirectLinksList.Items.Count + 1;
                        nf = string.Empty;
                        if (crawler == true) nf = "HEIC";

                        RedirectLinksList.AddObjects(new List<ListColumns>
                        {
                            new ListColumns {
                                No = nolinks,
                                Status_Code = statusCode.ToString(),
                                Link = strLink,
                                Source_URL = strSource,
                                NoFollow_Link = nf,
                                ImageLink = iImg,
                                ImageSource_URL = StatusImages.Images[2],
                                ImageNoFollow_Link = nfImg
                            }
                        });

                        RedirectCountLabel.Text = RedirectLinksList.Items.Count + " INTERNAL LINKS";
                    }

                    ResultsChart.Series["統計項目"].Points[0].Label = num.ToString();
                    ResultsChart.Series["統計項目"].Points[1].Label = ErrorLinksList.Items.Count.ToString();
                    ResultsChart.Series["統計項目"].Points[2].Label = num2.ToString();
                    ResultsChart.Series["統計項目"].Points[3].Label = OkLinksList.Items.Count.ToString();
                    ResultsChart.Series["統計項目"].Points[4].Label = RedirectLinksList.Items.Count.ToString();
                }
                else
                {
                    Invoke(new AddInternalLinkRowHandler(AddInternalLinkRow), new object[] { strLink, strSource, statusCode, crawler });
                }
            }
            catch
            {
            }
        }

		private static int GetResponseStatus(WebClient client, out string statusDescription)
		{
			FieldInfo field = ((object)client).GetType().GetField("_webResponse", BindingFlags.Instance | BindingFlags.NonPublic);
			if (field != (FieldInfo)null)
			{
				HttpWebResponse response = field.GetValue((object)client) as HttpWebResponse;
				if (response != null)
				{
					statusDescription = response.StatusDescription;
					return (int)response.StatusCode;
				}
			}
			statusDescription = null;
			return 0;
		}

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
				List<string> list = new List<string>();
				foreach (HtmlNode item in htmlDocument.DocumentNode.SelectNodes("//a[@href]"))
				{
					string text = "";

                    try
                    {
                        text = item.Attributes["href"].Value;
                    }
                    catch
                    {
                        text = item.Attributes["HREF"].Value;
                    }

                    if (!list.Contains(text) && !strURLList.Contains(text))
                    {
                        #region Link Clean
                        offset.Add(item.Line);

                        try
                        {
                            list.Add(item.Attributes["href"].Value);
                        }
                        catch
                        {
                            list.Add(item.Attributes["HREF"].Value);
                        }
                        #endregion
                    }
				}
                return list;
			}
			catch (System.Exception)
			{
				return linksList;
			}
		}

		private string GetLine(string sit, int counter)
		{
			string text = sit.Replace("Line content: \n", "");
			string[] array = text.Split('\n');
			if (array.Length >= counter)
			{
				return array[counter - 1];
			}
			return null;
		}

		private void GetResponseOrError(HttpWebRequest request, ref HttpWebResponse response)
		{
			try { response = (HttpWebResponse)request.GetResponse(); }
			catch (WebException ex) { response = (HttpWebResponse)ex.Response; }
		}

		private void StartCheckThreads()
		{
            try
            {
                Thread thread = null;
                Thread thread2 = null;
                int num = 0;
                int num2 = 0;
                while (num2 < LinkUrls.Count)
                {
                    if (!((RetryLimited ? RetryCount < 100 : true) && (ExtendedRetries || RetryCount < 500) && !IsStopped))
                    {
                        break;
                    }
                    try
                    {
                        if (num == 0)
                        {
                            SetStatusText(num2 + 1 + " of " + LinkUrls.Count);
                        }
                        else
                        {
                            num++;
                            if (num >= 25) num = 0;
                        }
                    }
                    catch { }
                    try
                    {
                        ThreadStart threadStart = null;
                        ThreadStart threadStart2 = null;

                        string strDomain = LinkUrls[num2];
                        string sourceUrl = LinkSources[num2];
                        string linkText = LinkTexts[num2];
                        string altText = LinkAltTexts[num2];
                        bool noFollow = LinkNoFollowFlags[num2];
                        bool imageLink = LinkImageFlags[num2];

                        try
                        {
                            if (thread != null && thread.IsAlive && thread2 != null && thread2.IsAlive)
                            {
                                thread.Join();
                            }
                        }
                        catch { }
                        try
                        {
                            if (thread != null && thread.IsAlive)
                            {
                                if (threadStart == null) threadStart = delegate
                                {
                                    CheckLink(strDomain, sourceUrl, linkText, altText, noFollow, imageLink);
                                };
                                thread2 = new Thread(threadStart);
                                thread2.Start();
                            }
                            else
                            {
                                if (threadStart2 == null) threadStart2 = delegate
                                {
                                    CheckLink(strDomain, sourceUrl, linkText, altText, noFollow, imageLink);
                                };
                                thread = new Thread(threadStart2);
                                thread.Start();
                                if (num2 == LinkUrls.Count - 1)
                                {
                                    thread.Join();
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
                    num2++;
                    //The checks still running may add links: wait for them before the loop tests the count
                    if (num2 == LinkUrls.Count)
                    {
                        try
                        {
                            if (thread != null && thread.IsAlive) thread.Join();
                            if (thread2 != null && thread2.IsAlive) thread2.Join();
                        }
                        catch { }
                    }
                }
                //Fail safe
                try
                {
                    if (thread != null && thread.IsAlive) thread.Join();
                }
                catch { }
                try
                {
                    if (thread2 != null && thread2.IsAlive) thread2.Join();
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
				MessageBox.Show("Please enter the address of a website!", exportFileName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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

			LinkSources.Add(siteAddress);
			LinkTexts.Add(string.Empty);
			LinkAltTexts.Add(string.Empty);
			LinkNoFollowFlags.Add(false);
			LinkImageFlags.Add(false);
			LinkUrls.Add(siteAddress);

			linkCheckThread = new Thread(new ThreadStart(StartCheckThreads));
			linkCheckThread.IsBackground = true;
			linkCheckThread.Start();
		}

		private void CheckLink(string strLink, string strSource, string strText, string strAlt, bool noFollow, bool imageLink)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strLink);
				request.AllowAutoRedirect = false;
				HttpWebResponse response = null;
				GetResponseOrError(request, ref response);

				int statusCode = response == null ? 0 : (int)response.StatusCode;
				bool isHtml = response != null && response.ContentType != null && response.ContentType.Contains("text/html");
				bool isSuccess = statusCode.ToString().StartsWith("2");
				Uri pageUri = new Uri(strLink);

				if (pageUri.Host == new Uri(siteAddress).Host)
				{
					AddInternalLinkRow(strLink, strSource, statusCode, noFollow);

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
							if (!Uri.TryCreate(pageUri, links[i], out linkUri) || (linkUri.Scheme != Uri.UriSchemeHttp && linkUri.Scheme != Uri.UriSchemeHttps))
								continue;

							string line = GetLine(page, offsets[i]) ?? string.Empty;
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
					bool isBroken = !isSuccess && !statusCode.ToString().StartsWith("3");
					AddExternalLinkRow(strLink, strSource, statusCode, noFollow, isBroken, isHtml, strText.Contains("target="));
				}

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
