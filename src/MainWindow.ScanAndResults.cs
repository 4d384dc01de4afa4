/*
 * Builds a tree view of HEIC files and fills link-result lists, a summary and a chart, keeping all
 * control updates on the UI thread. StartScan clears the tree and runs FillTree on a background
 * thread. FillTree adds nodes through Invoke calls to AddTreeNode, either by walking a chosen
 * folder with ScanDirectory or by listing files picked in the open-file dialog, then calls
 * FinalizeTree. AddTreeNode leaves each new node in the shared addedNode field, and the scanning
 * thread reads it right after the blocking Invoke returns to use it as the next parent. CancelScan
 * sets IsStopped, which the folder walk polls and FinalizeTree clears again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;


using BrightIdeasSoftware;

namespace HEICConverterWizard
{
    public partial class MainWindow : Form
    {
		/// <summary>
		/// Adds this folder's HEIC files under parent, then adds and recurses into only those
		/// subfolders that hold a HEIC file at some depth, so folders without any stay out of the
		/// tree.
		/// </summary>
		private void ScanDirectory(string folder, TreeNode parent)
		{
			// Any failure while listing this folder ends the walk of it silently, keeping nodes
			// already added.
			try
			{
				string path = string.Empty;

				string[] files = Directory.GetFiles(folder, "*.*", SearchOption.TopDirectoryOnly);
				for (int u = 0; u < files.Length; u++)
				{
					// Polled before each entry so a cancel stops the walk quickly; the recursion
					// unwinds through the same checks.
					if (IsStopped == true) break;

					path = files[u];
					// The extension test ignores case, so both "a.heic" and "a.HEIC" match.
					if (path.ToLower().EndsWith(".heic"))
					{
						string filename = string.Empty;
						// With no separator in the path the label stays empty.
						int iPos = path.LastIndexOf(Path.DirectorySeparatorChar);
						if (iPos != -1)
						{
							filename = path.Substring(iPos + 1);
						}

						// File nodes keep their extension here, unlike the file-dialog branch of
						// FillTree.
						this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), parent, filename, 26, 26);
					}
				}

				path = string.Empty;

				//Recursively search and add sub directories
				string[] directories =
				Directory.GetDirectories(folder, "*.*", SearchOption.TopDirectoryOnly);
				for (int i = 0; i < directories.Length; i++)
				{
					if (IsStopped == true) break;

					path = directories[i];

					string directory = string.Empty;
					int iPos = path.LastIndexOf(Path.DirectorySeparatorChar);
					if (iPos != -1)
					{
						directory = path.Substring(iPos + 1);
					}

					
					// Per-subfolder catch: one unreadable subfolder is skipped and the loop goes
					// on with its siblings.
					try
					{
						// Lists the whole subtree only to decide whether the folder is worth a
						// node; the loop below stops at the first HEIC found.
						files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
						if (files.Length > 0)
						{
							bool heicBelow = false;
							for (int j = 0; j < files.Length; j++)
							{
								if (IsStopped == true) break;

								string file = files[j];
								if (file.ToLower().EndsWith(".heic"))
								{
									heicBelow = true;
									break;
								}
							}

							if (heicBelow == true)
							{
								// Invoke returns only after AddTreeNode has run, so addedNode is
								// this folder's node when the recursive call on the next line uses
								// it as the parent.
								this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), parent, directory, 2, 2);

								//Recursively search and add sub directories
								ScanDirectory(path, addedNode);
							}
						}
					}
					catch
					{

					}
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Runs on the scan thread; builds a machine-name root with one source-folder node beneath
		/// it, then fills it from disk or from the dialog's selection.
		/// </summary>
		public void FillTree()
		{
			try
			{
				TreeNode parent = null;

				if (fromFileDialog == false)
				{
					this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), null, Environment.MachineName, 0, 0);
					parent = addedNode;
					// The folder node shows strSourceDirectory while the walk starts from the text
					// box; BrowseForSourceFolder sets both to the same path.
					this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), parent, strSourceDirectory, 2,2);
					parent = addedNode;

					ScanDirectory(directoryTextBox.Text, parent);
					FinalizeTree();
				}
				else
				{
					string path = string.Empty;
					string[] files = heicOpenFileDialog.FileNames;
					int fileCount = files.Length;
					if (files.Length > 0)
					{
						// The folder part of the first selected file becomes the source directory,
						// and every selected file is placed under that one node.
						int iPos = files[0].LastIndexOf(Path.DirectorySeparatorChar);
						if (iPos != -1)
						{
							strSourceDirectory = files[0].Substring(0, iPos);

							this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), null, Environment.MachineName, 0, 0);
							parent = addedNode;
							this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), parent, strSourceDirectory, 2, 2);
							parent = addedNode;

							for (int i = 0; i < fileCount; i++)
							{
								path = files[i];

								string filename = string.Empty;
								iPos = path.LastIndexOf(Path.DirectorySeparatorChar);
								if (iPos != -1)
								{
									filename = path.Substring(iPos + 1);
								}

								// Only a lowercase ".heic" ending is cut, and only from names
								// longer than the extension, e.g. "IMG_1.heic" becomes "IMG_1"
								// while "IMG_1.HEIC" keeps its text.
								if (filename.Length > 5)
								{
									string fileEnding = filename.Substring(filename.Length - 5, 5);
									if (fileEnding == ".heic")
										filename = filename.Replace(".heic", "");
								}

								this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), parent, filename, 26, 26);
							}
						}

						// Puts the first selection back in the dialog and uses it as the current
						// message.
						heicOpenFileDialog.FileName = files[0];

						currentMessage = heicOpenFileDialog.FileName;

						// This branch never reads IsStopped, so a cancel does not shorten it.
						FinalizeTree();
					}						
				}
			}
			catch(Exception e)
			{
				
			}
		}	

		/// <summary>
		/// Ends a scan on the UI thread, re-invoking itself there when called from the scan thread.
		/// </summary>
		private void FinalizeTree()
		{
			try
			{
				if (!this.fileTree.InvokeRequired)
				{
					cancelButton.Visible = false;
					// Clears the cancel flag so the next scan does not stop at its first check.
					IsStopped = false;					
					scanGroupBox.Visible = false;

					fileTree.Sort();
					if (fileTree.Nodes.Count > 0)
					{
						// The first root is the machine-name node, so its FullPath is the machine
						// name.
						currentMessage = fileTree.Nodes[0].FullPath;

						fileTree.ExpandAll();
						fileTree.SelectedNode = fileTree.Nodes[0];
						fileTree.Focus();
					}
					else
					{
						currentMessage = strSourceDirectory;

						fileTree.ExpandAll();
						fileTree.Focus();
					}
				}
				else
				{
					this.Invoke(new FinalizeTreeHandler(FinalizeTree), new object[] { });
				}
			}
			catch
			{

			}			
		}

		/// <summary>
		/// Shows progress as "Working on &lt;text&gt; ...", marshalled to the UI thread when
		/// needed.
		/// </summary>
		private void SetStatusText(string text)
		{
			try
			{
				if (!statusTextLabel.InvokeRequired)
				{
					statusTextLabel.Text = "Working on " + text + " ...";
				}
				else
				{
					this.Invoke(new SetStatusTextHandler(SetStatusText), new object[] { text });
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Recomputes the summary labels from the item counts of the result lists; the argument is
		/// only passed along when re-invoking on the UI thread.
		/// </summary>
		private void UpdateCounts(string link)
		{
			try
			{
				if (!ExternalLinksList.InvokeRequired)
				{
					int externalCount = ExternalLinksList.Items.Count;
					int errorCount = ErrorLinksList.Items.Count;
					int internalCount = InternalLinksList.Items.Count;

					int okCount = OkLinksList.Items.Count;
					int redirectCount = RedirectLinksList.Items.Count;
					
					// The "possible errors" total is external plus internal rows, e.g. 7 external
					// and 3 internal show "10 possible errors(s)".
					RetryCount = externalCount + internalCount;

					possibleErrorsLabel.Text = RetryCount.ToString() + " possible errors(s)";
					summaryTotalLabel.Text = RetryCount.ToString();
					summaryErrorLabel.Text = errorCount.ToString();
					summaryInternalLabel.Text = internalCount.ToString();
					summaryExternalLabel.Text = externalCount.ToString();

					summaryOkLabel.Text = okCount.ToString();
					summaryRedirectLabel.Text = redirectCount.ToString();
				
				}
				else
				{
					this.Invoke(new UpdateCountsHandler(UpdateCounts), new object[] { link });
				}
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Adds one external link to the external list, also to the error list when broken, and to
		/// the OK or redirect list by the first digit of its status code, then refreshes the count
		/// labels and chart labels.
		/// </summary>
		private void AddExternalLinkRow(string strLink, string strSource, int statusCode, bool noFollow, bool isBroken, bool isHtml, bool hasTarget)
		{
			try
			{
				if (!this.ExternalLinksList.InvokeRequired)
				{
					// Row numbers are 1-based: the first row added to an empty list gets 1.
					int number = ExternalLinksList.Items.Count + 1;
					int internalCount = InternalLinksList.Items.Count;

					string noFollowText = string.Empty;
					System.Drawing.Image noFollowImage = null;

					if (noFollow == true)
					{
						noFollowText = "Yes";
						noFollowImage = StatusImages.Images[3];
					}

					string indexable = string.Empty;
					System.Drawing.Image indexableImage = null;

					// HTML targets get image 4 with blank text; any other target gets image 5 and
					// "No".
					if (isHtml == true)
					{
						indexableImage = StatusImages.Images[4];
						indexable = "";
					}
					else
					{
						indexableImage = StatusImages.Images[5];
						indexable = "No";
					}

					//set default image
					System.Drawing.Image statusImage = StatusImages.Images[0];

					// Codes whose decimal text starts with "2", such as 200 or 204, get image 1
					// instead of the default image 0.
					if (statusCode.ToString().StartsWith("2") == true)
					{
						statusImage = StatusImages.Images[1];
					}

					List<ListColumns> rows = new List<ListColumns>();
					rows.Add(new ListColumns
					{
						No = number,
						Status_Code = statusCode.ToString(),
						Link = strLink,
						Source_URL = strSource,
						NoFollow_Link = noFollowText,
						ImageLink = statusImage,
						Indexable = indexable,
						ImageSource_URL = StatusImages.Images[2],
						ImageNoFollow_Link = noFollowImage,
						ImageIndexable = indexableImage
					});

					ExternalLinksList.AddObjects(rows);

										
					ExternalCountLabel.Text = number.ToString() + " Links";

					// Broken rows repeat the external row's columns and add the target column,
					// which shows image 6 and "Yes" when hasTarget is set.
					if (isBroken == true)
					{
						int errorNumber = ErrorLinksList.Items.Count + 1;

						string errorNoFollowText = string.Empty;
						System.Drawing.Image errorNoFollowImage = null;

						if (noFollow == true)
						{
							errorNoFollowText = "Yes";
							errorNoFollowImage = StatusImages.Images[3];
						}

						string errorIndexable = string.Empty;
						System.Drawing.Image errorIndexableImage = null;

						if (isHtml == true)
						{
							errorIndexableImage = StatusImages.Images[4];
							errorIndexable = "";
						}
						else
						{
							errorIndexableImage = StatusImages.Images[5];
							errorIndexable = "No";
						}

						string target = string.Empty;
						System.Drawing.Image targetImage = null;

						if (hasTarget == true)
						{
							target = "Yes";
							targetImage = StatusImages.Images[6];
						}
						
						List<ListColumns> errorRows = new List<ListColumns>();
						errorRows.Add(new ListColumns
						{
							No = errorNumber,
							Status_Code = statusCode.ToString(),
							Link = strLink,
							Source_URL = strSource,
							NoFollow_Link = errorNoFollowText,
							ImageLink = statusImage,
							Indexable = errorIndexable,
							Target = target,
							ImageSource_URL = StatusImages.Images[2],
							ImageNoFollow_Link = errorNoFollowImage,
							ImageIndexable = errorIndexableImage,
							ImageTarget = targetImage
						});

						ErrorLinksList.AddObjects(errorRows);

						ErrorCountLabel.Text = ErrorLinksList.Items.Count.ToString() + " Links";
					}

					// 200 goes to the OK list and 301 to the redirect list; a code such as 404
					// goes to neither, only to the error list when isBroken is set.
					if (statusCode.ToString().StartsWith("2") == true)
					{
						int okNumber = OkLinksList.Items.Count + 1;

						string okNoFollowText = string.Empty;
						System.Drawing.Image okNoFollowImage = null;

						if (noFollow == true)
						{
							okNoFollowText = "Yes";
							okNoFollowImage = StatusImages.Images[3];
						}

						List<ListColumns> okRows = new List<ListColumns>();
						okRows.Add(new ListColumns
						{
							No = okNumber,
							Status_Code = statusCode.ToString(),
							Link = strLink,
							Source_URL = strSource,
							NoFollow_Link = okNoFollowText,
							ImageLink = statusImage,
							ImageSource_URL = StatusImages.Images[2],
							ImageNoFollow_Link = okNoFollowImage
						});

						OkLinksList.AddObjects(okRows);

						OkCountLabel.Text = OkLinksList.Items.Count.ToString() + " Links";
					}
					else
						if (statusCode.ToString().StartsWith("3") == true)
						{
							int redirectNumber = RedirectLinksList.Items.Count + 1;

							string redirectNoFollowText = string.Empty;
							System.Drawing.Image redirectNoFollowImage = null;

							if (noFollow == true)
							{
								redirectNoFollowText = "Yes";
								redirectNoFollowImage = StatusImages.Images[3];
							}

							List<ListColumns> redirectRows = new List<ListColumns>();
							redirectRows.Add(new ListColumns
							{
								No = redirectNumber,
								Status_Code = statusCode.ToString(),
								Link = strLink,
								Source_URL = strSource,
								NoFollow_Link = redirectNoFollowText,
								ImageLink = statusImage,
								ImageSource_URL = StatusImages.Images[2],
								ImageNoFollow_Link = redirectNoFollowImage
							});

							RedirectLinksList.AddObjects(redirectRows);
							RedirectCountLabel.Text = RedirectLinksList.Items.Count.ToString() + " Links";
						}

					// Chart points 0 to 4 show, in order, the external, error, internal, OK and
					// redirect counts.
					ResultsChart.Series["統計項目"].Points[0].Label = number.ToString();
					ResultsChart.Series["統計項目"].Points[1].Label = ErrorLinksList.Items.Count.ToString();
					ResultsChart.Series["統計項目"].Points[2].Label = internalCount.ToString();

					ResultsChart.Series["統計項目"].Points[3].Label = OkLinksList.Items.Count.ToString();

					ResultsChart.Series["統計項目"].Points[4].Label = RedirectLinksList.Items.Count.ToString();

				}
				else
				{
					this.Invoke(new AddExternalLinkRowHandler(AddExternalLinkRow), new object[] { strLink, strSource, statusCode, noFollow, isBroken, isHtml, hasTarget });
				}
			}
			catch (Exception ex)
			{

			}
		}

		/// <summary>
		/// Delegate types whose signatures match the methods they wrap, so Invoke can marshal those
		/// calls to the UI thread.
		/// </summary>
		private delegate void AddTreeNodeHandler(TreeNode parent, string text, int imageIndex, int selectedImageIndex);
		private delegate void FinalizeTreeHandler();
		private delegate void SetStatusTextHandler(string text);
		private delegate void UpdateCountsHandler(string link);
		private delegate void AddExternalLinkRowHandler(string strLink, string strSource, int statusCode, bool noFollow, bool isBroken, bool isHtml, bool hasTarget);

		/// <summary>
		/// Must run on the UI thread; a null parent makes the node a root, and the new node is left
		/// in addedNode for the calling thread to read.
		/// </summary>
		private void AddTreeNode(TreeNode parent, string text, int imageIndex, int selectedImageIndex)
		{
			addedNode = new TreeNode(text, imageIndex, selectedImageIndex);
			if (parent == null)
				fileTree.Nodes.Add(addedNode);
			else
				parent.Nodes.Add(addedNode);
		}

		private void BrowseForSourceFolder(object sender, EventArgs e)
		{
			FolderSelect.FolderSelectDialog folderSelect = new FolderSelect.FolderSelectDialog();
			// Only a confirmed folder choice records the path, shows it in the text box and starts
			// a folder scan.
			if (folderSelect.ShowDialog(Handle))
			{
				strSourceDirectory = folderSelect.FileName;
				directoryTextBox.Text = strSourceDirectory;
				StartScan(false);
			}
		}

		private void AddSourceFiles(object sender, EventArgs e)
		{
			// Only an OK result starts a scan; the picked files are then read from the dialog by
			// FillTree.
			if (heicOpenFileDialog.ShowDialog() == DialogResult.OK)
				StartScan(true);
		}

		private void StartScan(bool fileDialog)
		{
			// Read by FillTree to choose between the folder walk and the dialog's file list.
			fromFileDialog = fileDialog;
			fileTree.Nodes.Clear();
			scanGroupBox.Visible = true;
			cancelButton.Visible = true;

			// A background thread does not keep the process alive once the window closes, even
			// while a scan is running.
			scanThread = new Thread(new ThreadStart(FillTree));
			scanThread.IsBackground = true;
			scanThread.Start();
		}

		private void CancelScan(object sender, EventArgs e)
		{
			// Only sets the flag; the scan thread sees it at its next check in ScanDirectory and
			// ends through FinalizeTree.
			IsStopped = true;
		}
	}
}
