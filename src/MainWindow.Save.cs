/*
 * Exports rows from whichever of five ListViews belongs to the selected tab, or from all five at
 * once, into CSV files inside a timestamped folder the user picks. The single-tab handlers write
 * either quoted row fields under a header or bare links. When RetryLimited is set, the shared
 * skippedCount caps them at five rows. The start handlers set strSourceDirectory, saveMode and
 * savedRowCount, then run SaveAllLists on a new thread. The same buttons later pause or resume
 * that thread through Thread.Suspend/Resume and the isSaving flag. The confirm handlers set
 * IsStopped, which the worker checks before each list and row.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Permissions;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Media;
using System.Windows.Forms.DataVisualization.Charting;
using HtmlAgilityPack;
namespace HEICConverterWizard
{
	public partial class MainWindow:Form
	{
		/// <summary>
		/// The export file's name is built from the timestamp and a list name chosen from the tab's
		/// Name. Any tab matching none of the named cases falls through to RedirectLinksList. Each
		/// selected item becomes one line of three quoted fields, each followed by a comma, so the
		/// fourth header column stays empty. For example, ID 7, link a and source b give
		/// "7","a","b", on its own line.
		/// </summary>
		void ExportSelectedRowsWithDetails(object sender,EventArgs e)
		{
			FolderSelect.FolderSelectDialog folderDialog=new FolderSelect.FolderSelectDialog();
			if(folderDialog.ShowDialog(Handle))
			{
				try
				{
					string tabName=mainTabControl.SelectedTab.Name;
					
					// This pattern gives names such as MondayMarch4 02_05PM in the current
					// culture. Minutes are joined by an underscore because a colon is not valid in
					// a Windows folder name.
					string date=DateTime.Now.ToString("ddddMMMMd hh_mmtt");
					
					string folder=folderDialog.FileName;
					folder+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+date;
					
					// CreateDirectory succeeds when the folder already exists. Two exports in the
					// same minute therefore share both the folder and the file name.
					Directory.CreateDirectory(folder);
					
					string listName="";
					if(tabName=="Agricultural-Resources")	listName="AgriculturalResources";
					else if(tabName=="Wind-Turbine-Simulator")	listName="Wind";
					else if(tabName=="CPSC-Consumer-Indexer")	listName="CPSC";
					else if(tabName==StringTable.GetString(7456))	listName=StringTable.GetString(1329);
					else listName="Edited";

					string file=folder+Path.DirectorySeparatorChar+StringTable.GetString(1366)+StringTable.GetString(1387)+listName+StringTable.GetString(1387)+date+".csv";
					
					// The header is written only for a new file. A second export within the same
					// minute appends its rows to the existing file under the first header.
					if(!File.Exists(file))
					{
						string header="\"ImageID\",\"ImageURI\",\"ImageURL\",\"DownloadName\"";
						File.WriteAllText(file,header);
					}
					
					ListView.SelectedIndexCollection selectedIndices=null;
					
					if(tabName=="Agricultural-Resources")	selectedIndices=ExternalLinksList.SelectedIndices;
					else if(tabName=="Wind-Turbine-Simulator")	selectedIndices=ErrorLinksList.SelectedIndices;
					else if(tabName=="CPSC-Consumer-Indexer")	selectedIndices=InternalLinksList.SelectedIndices;
					else if(tabName==StringTable.GetString(7456))	selectedIndices=OkLinksList.SelectedIndices;
					else selectedIndices=RedirectLinksList.SelectedIndices;
					
					int index=0;
					
					// The loop ends after the last selected index. When RetryLimited is true, it
					// also stops once skippedCount reaches 5. The counter rises once per written
					// row and is reset after the export, so a limited export writes at most five
					// rows.
					while(index<selectedIndices.Count && (!RetryLimited || skippedCount<5))
					{
						
						int i=selectedIndices[index];
						
						ListViewItem item=null;

						if(tabName=="Agricultural-Resources")	item=ExternalLinksList.Items[i];
						else if(tabName=="Wind-Turbine-Simulator")	item=ErrorLinksList.Items[i];
						else if(tabName=="CPSC-Consumer-Indexer")	item=InternalLinksList.Items[i];
						else if(tabName==StringTable.GetString(7456))	item=OkLinksList.Items[i];
						else item=RedirectLinksList.Items[i];

						string number=item.Text;
						
						// SubItems[2] and [3] are read outside the inner try. An item with fewer
						// than four columns throws to the outer catch, which shows the message and
						// keeps the rows already appended.
						string link=item.SubItems[2].Text;
						
						string source=item.SubItems[3].Text;
						
						char quote='\"';
						char comma=',';
						
						string line="";
						
						try
						{
							line+=quote+number+quote+comma;  //image id
							
							line+=quote+link+quote+comma;
							
							line+=quote+source+quote+comma;
						}
						catch
						{
							line+=quote.ToString()+quote+comma;
							line+=quote.ToString()+quote+comma;
							line+=quote.ToString()+quote+comma;
						}
						
						// A newline is written before each row rather than after it. This keeps
						// the header on the first line and leaves no trailing line break at the
						// end of the file.
						File.AppendAllText(file,"\n");
						File.AppendAllText(file,line);
						
						skippedCount++;
						index++;
					}
					
					string message="Success!";
					message+="\n\nThe Selected Files\r\nhave been Saved to:\n"+folder;
					
					TopMostMessageBox.Show(message,messageCaption);
						
					// In limited mode, a second notice from the string table follows the success
					// message.
					if(RetryLimited)
					{
						message=StringTable.GetString(13124);
						TopMostMessageBox.Show(message,messageCaption);
					}

					// Errors while opening Explorer are ignored, so they never replace the success
					// message.
					if(Directory.Exists(folder))
						try{Process.Start("explorer.exe",folder);}catch{}
				}
				catch(Exception Ex)
				{
					MessageBox.Show(Ex.Message,messageCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				
				// The counter is reset on both the success and the error path, so each export
				// starts its five-row limit from zero.
				skippedCount=0;
			}
			
		}
		/// <summary>
		/// Naming, list selection and the five-row cap match ExportSelectedRowsWithDetails. Only
		/// the third column is written, one link per line, with no header.
		/// </summary>
		void ExportSelectedLinks(object sender, EventArgs e)
		{
			FolderSelect.FolderSelectDialog folderDialog=new FolderSelect.FolderSelectDialog();
			if(folderDialog.ShowDialog(Handle))
			{
				try
				{
					string date=DateTime.Now.ToString("ddddMMMMd hh_mmtt");
					
					string folder=folderDialog.FileName;
					folder+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+date;
					
					Directory.CreateDirectory(folder);
					
					string tabName=mainTabControl.SelectedTab.Name;
					
					string listName="";
					if(tabName=="Agricultural-Resources")	listName="AgriculturalResources";
					else if(tabName=="Wind-Turbine-Simulator")	listName="Wind";
					else if(tabName=="CPSC-Consumer-Indexer")	listName="CPSC";
					else if(tabName==StringTable.GetString(7456))	listName=StringTable.GetString(1329);
					else listName="Edited";
					
					string file=folder+Path.DirectorySeparatorChar+StringTable.GetString(1366)+StringTable.GetString(1387)+listName+StringTable.GetString(1387)+date+".csv";
					
					ListView.SelectedIndexCollection selectedIndices=null;
					if(tabName=="Agricultural-Resources")	selectedIndices=ExternalLinksList.SelectedIndices;
					else if(tabName=="Wind-Turbine-Simulator")	selectedIndices=ErrorLinksList.SelectedIndices;
					else if(tabName=="CPSC-Consumer-Indexer")	selectedIndices=InternalLinksList.SelectedIndices;
					else if(tabName==StringTable.GetString(7456))	selectedIndices=OkLinksList.SelectedIndices;
					else selectedIndices=RedirectLinksList.SelectedIndices;
					
					int index=0;
					while(index<selectedIndices.Count && (!RetryLimited || skippedCount<5))
					{
						
						int i=selectedIndices[index];
						
						ListViewItem item=null;
						if(tabName=="Agricultural-Resources")	item=ExternalLinksList.Items[i];
						else if(tabName=="Wind-Turbine-Simulator")	item=ErrorLinksList.Items[i];
						else if(tabName=="CPSC-Consumer-Indexer")	item=InternalLinksList.Items[i];
						else if(tabName==StringTable.GetString(7456))	item=OkLinksList.Items[i];
						else item=RedirectLinksList.Items[i];
						
						string link=item.SubItems[2].Text;
						
						// A line break is added only when the file already exists. The first link
						// of a new file therefore starts at its first character, and links a then
						// b give a, newline, b.
						if(File.Exists(file))
							File.AppendAllText(file,"\n");
						File.AppendAllText(file,link);
						
						skippedCount++;
						index++;
					}
					string message="Success!";
					message+="\n\nThe Selected Files\r\nhave been Saved to:\n"+folder;
					
					TopMostMessageBox.Show(message,messageCaption);
					
					if(RetryLimited)
					{
						message=StringTable.GetString(13124);
						TopMostMessageBox.Show(message,messageCaption);
					}
					
					if(Directory.Exists(folder))
						try{Process.Start("Explorer.exe",folder);}catch{}
				}
				catch(Exception Ex)
				{
					MessageBox.Show(Ex.Message,messageCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				
				skippedCount=0;
			}
			
		}
		
		/// <summary>
		/// Clicking the current sort column flips its order. Clicking any other column selects it
		/// in ascending order. Only RedirectLinksList is re-sorted here, using whatever comparer it
		/// holds.
		/// </summary>
		void OnResultsColumnClick(object sender, ColumnClickEventArgs e)
		{
			if(e.Column == columnSorter.SortColumn)
			{
				if(columnSorter.Order == SortOrder.Ascending)
				{
					columnSorter.Order = SortOrder.Descending;
				} else {
					columnSorter.Order = SortOrder.Ascending;
				}
			} else {
				columnSorter.SortColumn = e.Column;
				columnSorter.Order = SortOrder.Ascending;
			}
			RedirectLinksList.Sort();
		}
		/// <summary>
		/// This handler acts only while suspendButton reads Suspend. On Yes, it sets IsStopped,
		/// which ends SaveAllLists at its next list or row check, and disables the five per-list
		/// save buttons. This method never clears IsStopped.
		/// </summary>
		void ConfirmSuspend(object sender, EventArgs e)
		{
			if(suspendButton.Text == "Suspend"){
				string message="You are about to delay the creation\nof your directory(s) and merges.\n\nAfter choosing yes: click resume button\nto continue, or simply close\nthis application.\n\n Continue to the directory(ies)\nchoice view?";
				
				DialogResult result=MessageBox.Show(message,messageCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					
				if(result==DialogResult.Yes)
				{
					
					IsStopped=true;
					
					saveExternalLinksButton.Enabled=false;
				
					saveErrorLinksButton.Enabled=false;
				
					saveInternalLinksButton.Enabled=false;
				
					saveOkLinksButton.Enabled=false;
				
					saveRedirectLinksButton.Enabled=false;
				}
			}
			
		}
		
		
		/// <summary>
		/// The button's text selects the action. Suspend pauses the running thread, Resume
		/// continues it, and any other text starts a new save-all in rows mode.
		/// </summary>
		void StartOrPauseSavingAllRows(object sender, EventArgs e)
		{
			try
			{
				
				string message;
				DialogResult result;
				
				// While saveWorker runs, the handler returns before touching any thread or button
				// state.
				if(saveWorker.IsBusy)
				{
					MessageBox.Show("Please Wait For Operations to Complete!",messageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					
					return;
				}
				
				if(saveAllRowsButton.Text=="Suspend"){
					
					// The thread is suspended before the question is shown, so no rows are added
					// while the user decides.
					if(saveAllThread!=null)
						saveAllThread.Suspend();
					
					message="You are about to delay the selection process.\n\n"+
						"After choosing yes, clicking on the resume button\n"+
						"will continue to process your information.\n\nIf you choose no\n"+
						"the selection process will be shutdown?";
					
					result=MessageBox.Show(message,messageCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					
					// Answering No sets isSaving to false and resumes the thread. The worker then
					// leaves its row loop, still writes the current list's partial file, and skips
					// the remaining lists.
					if(result==DialogResult.Yes)
						isSaving=true;
					else
						isSaving=false;
					
					//Yes keeps the thread paused until the resume button is clicked
					if(result==DialogResult.Yes)
						saveAllRowsButton.Text="Resume";
					else if(saveAllThread!=null)
						saveAllThread.Resume();
				}
				else if(saveAllRowsButton.Text=="Resume")
				{
					saveAllRowsButton.Text="Suspend";
					saveAllThread.Resume();
				}
				else
				{
					
					strSourceDirectory=string.Empty;
					
					FolderSelect.FolderSelectDialog folderSourceDirectory=new FolderSelect.FolderSelectDialog();
					if(folderSourceDirectory.ShowDialog(Handle))
					{
						strSourceDirectory=folderSourceDirectory.FileName;

					}
					else
						return;
					
					// The links button is disabled so that only this button controls the running
					// thread.
					saveAllLinksButton.Enabled=false;
					
					if(strSourceDirectory.Trim()!=string.Empty)
					{
						string date=DateTime.Now.ToString("ddddMMMMd hh_mmtt");
						strSourceDirectory+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+date;
						// savedRowCount totals rows across all five lists for the final message.
						// saveMode 0 selects quoted rows with a header. Both values must be set
						// before Start, because the worker reads them.
						savedRowCount=0;
						
						saveMode=0;
						if(!Directory.Exists(strSourceDirectory))
						{
							Directory.CreateDirectory(strSourceDirectory);
						}
					
						// Each start replaces saveAllThread, so later Suspend and Resume clicks
						// act on the newest thread. Changing the text to Suspend routes the next
						// click to the pause branch.
						saveAllThread=new Thread(new ThreadStart(SaveAllLists));
						if(saveAllThread!=null)
						{
							saveAllRowsButton.Text="Suspend";
						}
						saveAllThread.Start();
					}
					else
					{
						message="Please wait for the process to finish!";
						MessageBox.Show(message,messageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						
						return;
					}
				}
				
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.ToString());
			}
			
		}
		
		/// <summary>
		/// This mirrors StartOrPauseSavingAllRows but uses saveMode 1, where only links are
		/// written, and disables the rows button instead.
		/// </summary>
		void StartOrPauseSavingAllLinks(object sender, EventArgs e)
		{
			try
			{
				
				string message;
				DialogResult result;
				
				if(saveWorker.IsBusy)
				{
					
					MessageBox.Show("Please Wait For Operations to Complete!",messageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					
					return;
				}
				
				if(saveAllLinksButton.Text=="Suspend"){
					
					if(saveAllThread!=null)
						saveAllThread.Suspend();
					
					message="You are about to delay the selection process.\n\n"+
						"After choosing yes, clicking on the resume button\n"+
						"will continue to process your information.\n\nIf you choose no\n"+
						"the selection process will be shutdown?";
					
					result=MessageBox.Show(message,messageCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					
					if(result==DialogResult.Yes)
						isSaving=true;
					else
						isSaving=false;
					
					//Yes keeps the thread paused until the resume button is clicked
					if(result==DialogResult.Yes)
						saveAllLinksButton.Text="Resume";
					else if(saveAllThread!=null)
						saveAllThread.Resume();
				}
				else if(saveAllLinksButton.Text=="Resume")
				{
					saveAllLinksButton.Text="Suspend";
					saveAllThread.Resume();
				}
				else
				{
					
					strSourceDirectory=string.Empty;
					
					FolderSelect.FolderSelectDialog folderSourceDirectory=new FolderSelect.FolderSelectDialog();
					if(folderSourceDirectory.ShowDialog(Handle))
					{
						strSourceDirectory=folderSourceDirectory.FileName;

					}
					else
						return;
					
					saveAllRowsButton.Enabled=false;
					
					if(strSourceDirectory.Trim()!=string.Empty)
					{
						string date=DateTime.Now.ToString("ddddMMMMd hh_mmtt");
						strSourceDirectory+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+date;
						savedRowCount=0;
						
						saveMode=1;
						if(!Directory.Exists(strSourceDirectory))
						{
							Directory.CreateDirectory(strSourceDirectory);
						}
					
						saveAllThread=new Thread(new ThreadStart(SaveAllLists));
						
						if(saveAllThread!=null)
						{
							saveAllLinksButton.Text="Suspend";
						}
						saveAllThread.Start();
					}
					else
					{
						message="Please wait for the process to finish!";
						MessageBox.Show(message,messageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						
						return;
					}
				}
				
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.ToString());
			}
			
		}
		
		
		/// <summary>
		/// Same behaviour as ConfirmSuspend: on Yes it sets IsStopped and disables the five
		/// per-list save buttons.
		/// </summary>
		void ConfirmStop(object sender, EventArgs e)
		{
			if(suspendButton.Text == "Suspend"){
				string message="You are about to delay the creation\nof your directory(s) and merges.\n\nAfter choosing yes: click resume button\nto continue, or simply close\nthis application.\n\n Continue to the directory(ies)\nchoice view?";
				
				DialogResult result=MessageBox.Show(message,messageCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					
				if(result==DialogResult.Yes)
				{
					
					IsStopped=true;
					
					saveExternalLinksButton.Enabled=false;
				
					saveErrorLinksButton.Enabled=false;
				
					saveInternalLinksButton.Enabled=false;
				
					saveOkLinksButton.Enabled=false;
				
					saveRedirectLinksButton.Enabled=false;
				}
			}
		}
		
		/// <summary>
		/// Same behaviour as ConfirmSuspend and ConfirmStop.
		/// </summary>
		void ConfirmPause(object sender, EventArgs e)
		{
			if(suspendButton.Text == "Suspend"){
				string message="You are about to delay the creation\nof your directory(s) and merges.\n\nAfter choosing yes: click resume button\nto continue, or simply close\nthis application.\n\n Continue to the directory(ies)\nchoice view?";
				
				DialogResult result=MessageBox.Show(message,messageCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					
				if(result==DialogResult.Yes)
				{
					
					IsStopped=true;
					
					saveExternalLinksButton.Enabled=false;
				
					saveErrorLinksButton.Enabled=false;
				
					saveInternalLinksButton.Enabled=false;
				
					saveOkLinksButton.Enabled=false;
				
					saveRedirectLinksButton.Enabled=false;
				}
			}
		}
		
		/// <summary>
		/// Runs on saveAllThread. Index k pairs each list with the tab page whose Name becomes that
		/// list's file name, so both arrays must keep the same order.
		/// </summary>
		void SaveAllLists()
		{
			isSaving=true;
			
			ListView[] lists={ExternalLinksList,ErrorLinksList,InternalLinksList,OkLinksList,RedirectLinksList};
			TabPage[] pages={externalLinksTabPage,errorLinksTabPage,internalLinksTabPage,okLinksTabPage,redirectLinksTabPage};
			ListViewItem[][] rows=new ListViewItem[lists.Length][];
			string error=null;
			
			try
			{
				//The rows are read on the UI thread, where the check and the sorting change the lists
				Invoke(new MethodInvoker(delegate
				{
					// Invoke blocks until the copy is finished. The loops below therefore work on
					// snapshot arrays, and rows added later are not saved.
					for(int k=0;k<lists.Length;k++)
					{
						rows[k]=new ListViewItem[lists[k].Items.Count];
						lists[k].Items.CopyTo(rows[k],0);
					}
				}));
				
				// The flags are checked before each list and each row. A stop mid-list still
				// writes the rows gathered so far, because WriteAllText follows the row loop.
				for(int k=0;k<lists.Length && isSaving && !IsStopped;k++)
				{
					// One file is written per tab, and WriteAllText replaces any file of the same
					// name. A list with no rows still produces a file, which holds only the header
					// in mode 0 and is empty in mode 1.
					string file=strSourceDirectory+Path.DirectorySeparatorChar+StringTable.GetString(1366)+StringTable.GetString(1387)+pages[k].Name+".csv";
					
					StringBuilder text=new StringBuilder();
					if(saveMode==0)
						text.Append("\"ImageID\",\"ImageURI\",\"ImageURL\",\"DownloadName\"");
					
					char quote='\"';
					char comma=',';
					
					foreach(ListViewItem item in rows[k])
					{
						if(!isSaving || IsStopped) break;
						
						// A newline goes before every entry except the first text in the builder.
						// One row in mode 0 gives the header, a newline, then the row. Links a and
						// b in mode 1 give a, newline, b.
						if(text.Length>0)
							text.Append("\n");
						
						if(saveMode==0)
							text.Append(quote+item.Text+quote+comma+quote+item.SubItems[2].Text+quote+comma+quote+item.SubItems[3].Text+quote+comma);
						else
							text.Append(item.SubItems[2].Text);
						
						savedRowCount++;
					}
					
					File.WriteAllText(file,text.ToString());
				}
			}
			catch(Exception Ex)
			{
				// The error text later takes the place of Success! in the final message. The row
				// count saved before the failure is still reported.
				error=Ex.Message;
			}
			
			// Invoke on a disposed form would throw, so the final UI update is skipped once the
			// window is gone.
			if(IsDisposed)
				return;
			Invoke(new MethodInvoker(delegate
			{
				// Both buttons return to their idle text, with a trailing ellipsis, and are
				// re-enabled so a new save can start.
				saveAllRowsButton.Text="Save All Rows\u2026";
				saveAllLinksButton.Text="Save All Links\u2026";
				saveAllRowsButton.Enabled=true;
				saveAllLinksButton.Enabled=true;
				
				string message=error??"Success!";
				message+="\n\n"+savedRowCount+" Rows\r\nhave been Saved to:\n"+strSourceDirectory;
				TopMostMessageBox.Show(message,messageCaption);
			}));
		}
		
	}
}
