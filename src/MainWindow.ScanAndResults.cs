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
		private void ScanDirectory(string str, TreeNode parent)
		{
			try
			{
				string strFolder = string.Empty;

				string[] files = Directory.GetFiles(str, "*.*", SearchOption.TopDirectoryOnly);
				for (int u = 0; u < files.Length; u++)
				{
					if (IsStopped == true) break;

					strFolder = files[u];
					if (strFolder.ToLower().EndsWith(".heic"))
					{
						string filename = string.Empty;
						int iPos = strFolder.ToString().LastIndexOf(Path.DirectorySeparatorChar);
						if (iPos != -1)
						{
							filename = strFolder.ToString().Substring(iPos + 1);
						}

						this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), parent, filename, 26, 26);
					}
				}

				strFolder = string.Empty;

				//Recursively search and add sub directories
				string[] directories =
				Directory.GetDirectories(str, "*.*", SearchOption.TopDirectoryOnly);
				for (int i = 0; i < directories.Length; i++)
				{
					if (IsStopped == true) break;

					strFolder = directories[i];

					string directory = string.Empty;
					int iPos = strFolder.ToString().LastIndexOf(Path.DirectorySeparatorChar);
					if (iPos != -1)
					{
						directory = strFolder.ToString().Substring(iPos + 1);
					}

					
					try
					{
						files = Directory.GetFiles(strFolder, "*.*", SearchOption.AllDirectories);
						if (files.Length > 0)
						{
							bool belowContent = false;
							for (int j = 0; j < files.Length; j++)
							{
								if (IsStopped == true) break;

								string fileLower = files[j];
								if (fileLower.ToLower().EndsWith(".heic"))
								{
									belowContent = true;
									break;
								}
							}

							if (belowContent == true)
							{
								this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), parent, directory, 2, 2);

								//Recursively search and add sub directories
								ScanDirectory(strFolder, addedNode);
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

		public void FillTree()
		{
			try
			{
				TreeNode par = null;

				if (fromFileDialog == false)
				{
					this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), null, Environment.MachineName, 0, 0);
					par = addedNode;
					this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), par, strSourceDirectory, 2,2);
					par = addedNode;

					ScanDirectory(directoryTextBox.Text, par);
					FinalizeTree();
				}
				else
				{
					string filename1 = string.Empty;
					string[] f = heicOpenFileDialog.FileNames;
					int fcount = f.Length;
					if (f.Length > 0)
					{
						string fileLocation = string.Empty;

						int iPos = f[0].ToString().LastIndexOf(Path.DirectorySeparatorChar);
						if (iPos != -1)
						{
							fileLocation = f[0].ToString().Substring(0, iPos + 1);
							strSourceDirectory = f[0].ToString().Substring(0, iPos);

							this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), null, Environment.MachineName, 0, 0);
							par = addedNode;
							this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), par, strSourceDirectory, 2, 2);
							par = addedNode;

							for (int i = 0; i < fcount; i++)
							{
								filename1 = f[i];

								string filename = string.Empty;
								iPos = filename1.ToString().LastIndexOf(Path.DirectorySeparatorChar);
								if (iPos != -1)
								{
									filename = filename1.ToString().Substring(iPos + 1);
								}

								if (filename.Length > 5)
								{
									string fileEnding = filename.Substring(filename.Length - 5, 5);
									if (fileEnding == ".heic")
										filename = filename.Replace(".heic", "");
								}

								this.fileTree.Invoke(new AddTreeNodeHandler(AddTreeNode), par, filename, 26, 26);
							}
						}

						heicOpenFileDialog.FileName = f[0];

						currentMessage = heicOpenFileDialog.FileName;

						FinalizeTree();
					}						
				}
			}
			catch(Exception e)
			{
				
			}
		}	

		private void FinalizeTree()
		{
			try
			{
				if (!this.fileTree.InvokeRequired)
				{
					cancelButton.Visible = false;
					IsStopped = false;					
					scanGroupBox.Visible = false;

					fileTree.Sort();
					if (fileTree.Nodes.Count > 0)
					{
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

		private void SetStatusText(string filename2)
		{
			try
			{
				if (!statusTextLabel.InvokeRequired)
				{
					statusTextLabel.Text = "Working on " + filename2 + " ...";
				}
				else
				{
					this.Invoke(new SetStatusTextHandler(SetStatusText), new object[] { filename2 });
				}
			}
			catch
			{

			}
		}

		private void UpdateCounts(string filename1)
		{
			try
			{
				if (!ExternalLinksList.InvokeRequired)
				{
					int no1 = ExternalLinksList.Items.Count;
					int no2 = ErrorLinksList.Items.Count;
					int no3 = InternalLinksList.Items.Count;

					int no4 = OkLinksList.Items.Count;
					int no5 = RedirectLinksList.Items.Count;
					
					RetryCount = no1 + no3;

					possibleErrorsLabel.Text = RetryCount.ToString() + " possible errors(s)";
					summaryTotalLabel.Text = RetryCount.ToString();
					summaryErrorLabel.Text = no2.ToString();
					summaryInternalLabel.Text = no3.ToString();
					summaryExternalLabel.Text = no1.ToString();

					summaryOkLabel.Text = no4.ToString();
					summaryRedirectLabel.Text = no5.ToString();
				
				}
				else
				{
					this.Invoke(new UpdateCountsHandler(UpdateCounts), new object[] { filename1 });
				}
			}
			catch(Exception e)
			{

			}
		}

		private void AddExternalLinkRow(string strLink2, string strUrl, int iStatusCode1, bool noFollow2, bool pageLink2, bool htmlAttrib, bool robotsText)
		{
			try
			{
				if (!this.ExternalLinksList.InvokeRequired)
				{
					int iCount1 = ExternalLinksList.Items.Count + 1;
					int iCount2 = InternalLinksList.Items.Count;

					string noFollow = string.Empty;
					System.Drawing.Image img5 = null;

					if (noFollow2 == true)
					{
						noFollow = "Yes";
						img5 = StatusImages.Images[3];
					}

					string indexable = string.Empty;
					System.Drawing.Image img7 = null;

					if (htmlAttrib == true)
					{
						img7 = StatusImages.Images[4];
						indexable = "";
					}
					else
					{
						img7 = StatusImages.Images[5];
						indexable = "No";
					}

					//set default image
					System.Drawing.Image imgDef1 = StatusImages.Images[0];

					if (iStatusCode1.ToString().StartsWith("2") == true)
					{
						imgDef1 = StatusImages.Images[1];
					}

					List<ListColumns> rows1 = new List<ListColumns>();
					rows1.Add(new ListColumns
					{
						No = iCount1,
						Status_Code = iStatusCode1.ToString(),
						Link = strLink2,
						Source_URL = strUrl,
						NoFollow_Link = noFollow,
						ImageLink = imgDef1,
						Indexable = indexable,
						ImageSource_URL = StatusImages.Images[2],
						ImageNoFollow_Link = img5,
						ImageIndexable = img7
					});

					ExternalLinksList.AddObjects(rows1);

										
					ExternalCountLabel.Text = iCount1.ToString() + " Links";

					if (pageLink2 == true)
					{
						int itemCount = ErrorLinksList.Items.Count + 1;

						string noFollow1 = string.Empty;
						System.Drawing.Image imgErr1 = null;

						if (noFollow2 == true)
						{
							noFollow1 = "Yes";
							imgErr1 = StatusImages.Images[3];
						}

						string indexable1 = string.Empty;
						System.Drawing.Image img9 = null;

						if (htmlAttrib == true)
						{
							img9 = StatusImages.Images[4];
							indexable1 = "";
						}
						else
						{
							img9 = StatusImages.Images[5];
							indexable1 = "No";
						}

						string strTarget1 = string.Empty;
						System.Drawing.Image img10 = null;

						if (robotsText == true)
						{
							strTarget1 = "Yes";
							img10 = StatusImages.Images[6];
						}
						
						List<ListColumns> rows9 = new List<ListColumns>();
						rows9.Add(new ListColumns
						{
							No = itemCount,
							Status_Code = iStatusCode1.ToString(),
							Link = strLink2,
							Source_URL = strUrl,
							NoFollow_Link = noFollow1,
							ImageLink = imgDef1,
							Indexable = indexable1,
							Target = strTarget1,
							ImageSource_URL = StatusImages.Images[2],
							ImageNoFollow_Link = imgErr1,
							ImageIndexable = img9,
							ImageTarget = img10
						});

						ErrorLinksList.AddObjects(rows9);

						ErrorCountLabel.Text = ErrorLinksList.Items.Count.ToString() + " Links";
					}

					if (iStatusCode1.ToString().StartsWith("2") == true)
					{
						int iCount3 = OkLinksList.Items.Count + 1;

						string noFollow3 = string.Empty;
						System.Drawing.Image img8 = null;

						if (noFollow2 == true)
						{
							noFollow3 = "Yes";
							img8 = StatusImages.Images[3];
						}

						List<ListColumns> rows8 = new List<ListColumns>();
						rows8.Add(new ListColumns
						{
							No = iCount3,
							Status_Code = iStatusCode1.ToString(),
							Link = strLink2,
							Source_URL = strUrl,
							NoFollow_Link = noFollow3,
							ImageLink = imgDef1,
							ImageSource_URL = StatusImages.Images[2],
							ImageNoFollow_Link = img8
						});

						OkLinksList.AddObjects(rows8);

						OkCountLabel.Text = OkLinksList.Items.Count.ToString() + " Links";
					}
					else
						if (iStatusCode1.ToString().StartsWith("3") == true)
						{
							int iCount4 = RedirectLinksList.Items.Count + 1;

							string noFollow4 = string.Empty;
							System.Drawing.Image img11 = null;

							if (noFollow2 == true)
							{
								noFollow4 = "Yes";
								img11 = StatusImages.Images[3];
							}

							List<ListColumns> rows10 = new List<ListColumns>();
							rows10.Add(new ListColumns
							{
								No = iCount4,
								Status_Code = iStatusCode1.ToString(),
								Link = strLink2,
								Source_URL = strUrl,
								NoFollow_Link = noFollow4,
								ImageLink = imgDef1,
								ImageSource_URL = StatusImages.Images[2],
								ImageNoFollow_Link = img11
							});

							RedirectLinksList.AddObjects(rows10);
							RedirectCountLabel.Text = RedirectLinksList.Items.Count.ToString() + " Links";
						}

					ResultsChart.Series["統計項目"].Points[0].Label = iCount1.ToString();
					ResultsChart.Series["統計項目"].Points[1].Label = ErrorLinksList.Items.Count.ToString();
					ResultsChart.Series["統計項目"].Points[2].Label = iCount2.ToString();

					ResultsChart.Series["統計項目"].Points[3].Label = OkLinksList.Items.Count.ToString();

					ResultsChart.Series["統計項目"].Points[4].Label = RedirectLinksList.Items.Count.ToString();

				}
				else
				{
					this.Invoke(new AddExternalLinkRowHandler(AddExternalLinkRow), new object[] { strLink2, strUrl, iStatusCode1, noFollow2, pageLink2, htmlAttrib, robotsText });
				}
			}
			catch (Exception ex)
			{

			}
		}

		private delegate void AddTreeNodeHandler(TreeNode parent, string text, int imageIndex, int selectedImageIndex);
		private delegate void FinalizeTreeHandler();
		private delegate void SetStatusTextHandler(string filename2);
		private delegate void UpdateCountsHandler(string filename1);
		private delegate void AddExternalLinkRowHandler(string strLink2, string strUrl, int iStatusCode1, bool noFollow2, bool pageLink2, bool htmlAttrib, bool robotsText);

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
			if (folderSelect.ShowDialog(Handle))
			{
				strSourceDirectory = folderSelect.FileName;
				directoryTextBox.Text = strSourceDirectory;
				StartScan(false);
			}
		}

		private void AddSourceFiles(object sender, EventArgs e)
		{
			if (heicOpenFileDialog.ShowDialog() == DialogResult.OK)
				StartScan(true);
		}

		private void StartScan(bool fileDialog)
		{
			fromFileDialog = fileDialog;
			fileTree.Nodes.Clear();
			scanGroupBox.Visible = true;
			cancelButton.Visible = true;

			scanThread = new Thread(new ThreadStart(FillTree));
			scanThread.IsBackground = true;
			scanThread.Start();
		}

		private void CancelScan(object sender, EventArgs e)
		{
			IsStopped = true;
		}
	}
}
