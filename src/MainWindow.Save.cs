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
		void ExportSelectedRowsWithDetails(object sender,EventArgs e)
		{
			FolderSelect.FolderSelectDialog O_f_d=new FolderSelect.FolderSelectDialog();
			if(O_f_d.ShowDialog(Handle))
			{
				try
				{
					string B=mainTabControl.SelectedTab.Name;
					
					string C=DateTime.Now.ToString("ddddMMMMd hh_mmtt");
					
					string O_D=O_f_d.FileName;
					O_D+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+C;
					
					var O_Di=Directory.CreateDirectory(O_D);
					
					string O_N_1="";
					if(B=="Agricultural-Resources")	O_N_1="AgriculturalResources";
					else if(B=="Wind-Turbine-Simulator")	O_N_1="Wind";
					else if(B=="CPSC-Consumer-Indexer")	O_N_1="CPSC";
					else if(B==StringTable.GetString(7456))	O_N_1=StringTable.GetString(1329);
					else O_N_1="Edited";

					string O_I_L=string.Empty;
					
					O_I_L=O_D+Path.DirectorySeparatorChar+StringTable.GetString(1366)+StringTable.GetString(1387)+O_N_1+StringTable.GetString(1387)+C+".csv";
					
					if(!File.Exists(O_I_L))
					{
						string O_I_L_H="\"ImageID\",\"ImageURI\",\"ImageURL\",\"DownloadName\"";
						File.WriteAllText(O_I_L,O_I_L_H);
					}
					
					ListView.SelectedIndexCollection s=null;
					
					if(B=="Agricultural-Resources")	s=((ListView)ExternalLinksList).SelectedIndices;
					else if(B=="Wind-Turbine-Simulator")	s=((ListView)ErrorLinksList).SelectedIndices;
					else if(B=="CPSC-Consumer-Indexer")	s=((ListView)InternalLinksList).SelectedIndices;
					else if(B==StringTable.GetString(7456))	s=((ListView)OkLinksList).SelectedIndices;
					else s=((ListView)RedirectLinksList).SelectedIndices;
					
					string l_l___="";
					
					int c___=0;
					
					while(c___<s.Count && (!RetryLimited || skippedCount<5))
					{
						
						string idx=s[c___].ToString();
							
						int i=Convert.ToInt32(idx);
						
						ListViewItem item=null;

						if(B=="Agricultural-Resources")	item=ExternalLinksList.Items[i];
						else if(B=="Wind-Turbine-Simulator")	item=ErrorLinksList.Items[i];
						else if(B=="CPSC-Consumer-Indexer")	item=InternalLinksList.Items[i];
						else if(B==StringTable.GetString(7456))	item=OkLinksList.Items[i];
						else item=RedirectLinksList.Items[i];

						string l1=item.Text;
						
						string l2=item.SubItems[1].Text;
						
						string l3=item.SubItems[2].Text;
						
						string l4=item.SubItems[3].Text;
						
						
						string s_dn=l1;
						
						int n_1=Convert.ToInt32(s_dn);
						
						string l_pth=l3;
						
						char q='\"';
						char cm=',';
						
						string l_l="";
						
						try
						{
							l_l+=l_l___+q+s_dn+q+cm;  //image id
							
							l_l+=q+l_pth+q+cm;
							
							l_l+=q+l4+q+cm;
						}
						catch
						{
							l_l+=l_l___+q+q+cm;
							l_l+=q.ToString()+q+cm;
							l_l+=q.ToString()+q+cm;
						}
						
						File.AppendAllText(O_I_L,"\n");
						File.AppendAllText(O_I_L,l_l);
						
						skippedCount++;
						c___++;
					}
					
					string _sm_="Success!";
					_sm_+="\n\nThe Selected Files\r\nhave been Saved to:\n"+O_D;
					
					string _crop_d=O_D;
					TopMostMessageBox.Show(_sm_,exportFileName);
						
					if(RetryLimited)
					{
						_sm_=StringTable.GetString(13124);
						TopMostMessageBox.Show(_sm_,exportFileName);
					}

					if(Directory.Exists(_crop_d))
						try{Process.Start("explorer.exe",_crop_d);}catch{}
				}
				catch(Exception Ex)
				{
					MessageBox.Show(Ex.Message,exportFileName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				
				skippedCount=0;
			}
			
		}
		void ExportSelectedLinks(object sender, EventArgs e)
		{
			FolderSelect.FolderSelectDialog O_f_d=new FolderSelect.FolderSelectDialog();
			if(O_f_d.ShowDialog(Handle))
			{
				try
				{
					string B=DateTime.Now.ToString("ddddMMMMd hh_mmtt");
					
					string O_d=O_f_d.FileName;
					O_d+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+B;
					
					var O_di=Directory.CreateDirectory(O_d);
					
					string A=mainTabControl.SelectedTab.Name;
					
					string O_n__1="";
					if(A=="Agricultural-Resources")	O_n__1="AgriculturalResources";
					else if(A=="Wind-Turbine-Simulator")	O_n__1="Wind";
					else if(A=="CPSC-Consumer-Indexer")	O_n__1="CPSC";
					else if(A==StringTable.GetString(7456))	O_n__1=StringTable.GetString(1329);
					else O_n__1="Edited";
					
					string O_i_l=O_d+Path.DirectorySeparatorChar+StringTable.GetString(1366)+StringTable.GetString(1387)+O_n__1+StringTable.GetString(1387)+B+".csv";
					
					ListView.SelectedIndexCollection s=null;
					if(A=="Agricultural-Resources")	s=((ListView)ExternalLinksList).SelectedIndices;
					else if(A=="Wind-Turbine-Simulator")	s=((ListView)ErrorLinksList).SelectedIndices;
					else if(A=="CPSC-Consumer-Indexer")	s=((ListView)InternalLinksList).SelectedIndices;
					else if(A==StringTable.GetString(7456))	s=((ListView)OkLinksList).SelectedIndices;
					else s=((ListView)RedirectLinksList).SelectedIndices;
					string l_l___="";
					
					int c_1=0;
					while(c_1<s.Count && (!RetryLimited || skippedCount<5))
					{
						
						string idx=s[c_1].ToString();
						
						int i=Convert.ToInt32(idx);
						
						ListViewItem item=null;
						if(A=="Agricultural-Resources")	item=ExternalLinksList.Items[i];
						else if(A=="Wind-Turbine-Simulator")	item=ErrorLinksList.Items[i];
						else if(A=="CPSC-Consumer-Indexer")	item=InternalLinksList.Items[i];
						else if(A==StringTable.GetString(7456))	item=OkLinksList.Items[i];
						else item=RedirectLinksList.Items[i];
						
						string l1=item.Text;
						string l2=item.SubItems[1].Text;
						string l3=item.SubItems[2].Text;
						string l4=item.SubItems[3].Text;
						
						string s_n=l1;
						
						int n=Convert.ToInt32(s_n);
						string l=l3;
						
						if(File.Exists(O_i_l))
							File.AppendAllText(O_i_l,"\n");
						File.AppendAllText(O_i_l,l);
						
						skippedCount++;
						c_1++;
					}
					string m="Success!";
					m+="\n\nThe Selected Files\r\nhave been Saved to:\n"+O_d;
					
					string p=O_d;
					var d=TopMostMessageBox.Show(m,exportFileName);
					
					if(RetryLimited)
					{
						m=StringTable.GetString(13124);
						TopMostMessageBox.Show(m,exportFileName);
					}
					
					if(Directory.Exists(p))
						try{Process.Start("Explorer.exe",p);}catch{}
				}
				catch(Exception Ex)
				{
					MessageBox.Show(Ex.Message,exportFileName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				
				skippedCount=0;
			}
			
		}
		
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
		void ConfirmSuspend(object sender, EventArgs e)
		{
			if(suspendButton.Text == "Suspend"){
				string m="You are about to delay the creation\nof your directory(s) and merges.\n\nAfter choosing yes: click resume button\nto continue, or simply close\nthis application.\n\n Continue to the directory(ies)\nchoice view?";
				
				var b=MessageBoxButtons.YesNo;
				
				DialogResult result=MessageBox.Show(m,exportFileName,b,MessageBoxIcon.Question);
					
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
		
		
		void StartOrPauseSavingAllRows(object sender, EventArgs e)
		{
			try
			{
				
				string _a;
				var b_2=MessageBoxButtons.YesNo;
				DialogResult result_2;
				
				if(conversionWorker.IsBusy)
				{
					MessageBox.Show("Please Wait For Operations to Complete!",exportFileName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					
					return;
				}
				
				if(saveAllRowsButton.Text=="Suspend"){
					
					if(saveAllThread!=null)
						saveAllThread.Suspend();
					
					_a="You are about to delay the selection process.\n\n"+
						"After choosing yes, clicking on the resume button\n"+
						"will continue to process your information.\n\nIf you choose no\n"+
						"the selection process will be shutdown?";
					
					result_2=MessageBox.Show(_a,exportFileName,b_2,MessageBoxIcon.Question);
					
					if(result_2==DialogResult.Yes)
						isSaving=true;
					else
						isSaving=false;
					
					//Yes keeps the thread paused until the resume button is clicked
					if(result_2==DialogResult.Yes)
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
						strSourceDirectory=folderSourceDirectory.FileName;;

					}
					else
						return;
					
					saveAllLinksButton.Enabled=false;
					
					if(strSourceDirectory.Trim()!=string.Empty)
					{
						string CS_answer_0=DateTime.Now.ToString("ddddMMMMd hh_mmtt");
						strSourceDirectory+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+CS_answer_0;
						savedRowCount=0;
						
						saveMode=0;
						if(!Directory.Exists(strSourceDirectory))
						{
							DirectoryInfo di_0411=Directory.CreateDirectory(strSourceDirectory);
						}
					
						saveAllThread=new Thread(new ThreadStart(SaveAllLists));
						if(saveAllThread!=null)
						{
							saveAllRowsButton.Text="Suspend";
						}
						saveAllThread.Start();
					}
					else
					{
						_a="Please wait for the process to finish!";
						var C_answer=MessageBoxButtons.OK;
						var O_answer=MessageBox.Show(_a,exportFileName,C_answer,MessageBoxIcon.Warning);
						
						return;
					}
				}
				
			}
			catch(Exception Ex)
			{
				var O_answer=MessageBox.Show(Ex.ToString());
			}
			
		}
		
		void StartOrPauseSavingAllLinks(object sender, EventArgs e)
		{
			try
			{
				
				string _a;
				var b_2=MessageBoxButtons.YesNo;
				DialogResult result_2;
				
				if(conversionWorker.IsBusy)
				{
					
					var m_a=MessageBox.Show("Please Wait For Operations to Complete!",exportFileName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					
					return;
				}
				
				if(saveAllLinksButton.Text=="Suspend"){
					
					if(saveAllThread!=null)
						saveAllThread.Suspend();
					
					_a="You are about to delay the selection process.\n\n"+
						"After choosing yes, clicking on the resume button\n"+
						"will continue to process your information.\n\nIf you choose no\n"+
						"the selection process will be shutdown?";
					
					result_2=MessageBox.Show(_a,exportFileName,b_2,MessageBoxIcon.Question);
					
					if(result_2==DialogResult.Yes)
						isSaving=true;
					else
						isSaving=false;
					
					//Yes keeps the thread paused until the resume button is clicked
					if(result_2==DialogResult.Yes)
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
						strSourceDirectory=folderSourceDirectory.FileName;;

					}
					else
						return;
					
					saveAllRowsButton.Enabled=false;
					
					if(strSourceDirectory.Trim()!=string.Empty)
					{
						DateTime C_answer=DateTime.Now;
						string CS_answer_0=C_answer.ToString("ddddMMMMd hh_mmtt");
						strSourceDirectory+=Path.DirectorySeparatorChar+"QuickIndexer-Single-Merge--"+CS_answer_0;
						savedRowCount=0;
						
						saveMode=1;
						if(!Directory.Exists(strSourceDirectory))
						{
							DirectoryInfo di_0411=Directory.CreateDirectory(strSourceDirectory);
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
						_a="Please wait for the process to finish!";
						var C_answer=MessageBoxButtons.OK;
						var O_answer=MessageBox.Show(_a,exportFileName,C_answer,MessageBoxIcon.Warning);
						
						return;
					}
				}
				
			}
			catch(Exception Ex)
			{
				var O_answer=MessageBox.Show(Ex.ToString());
			}
			
		}
		
		
		void ConfirmStop(object sender, EventArgs e)
		{
			if(suspendButton.Text == "Suspend"){
				string m="You are about to delay the creation\nof your directory(s) and merges.\n\nAfter choosing yes: click resume button\nto continue, or simply close\nthis application.\n\n Continue to the directory(ies)\nchoice view?";
				
				var b=MessageBoxButtons.YesNo;
				
				DialogResult result=MessageBox.Show(m,exportFileName,b,MessageBoxIcon.Question);
					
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
		
		void ConfirmPause(object sender, EventArgs e)
		{
			if(suspendButton.Text == "Suspend"){
				string m="You are about to delay the creation\nof your directory(s) and merges.\n\nAfter choosing yes: click resume button\nto continue, or simply close\nthis application.\n\n Continue to the directory(ies)\nchoice view?";
				
				var b=MessageBoxButtons.YesNo;
				
				DialogResult result=MessageBox.Show(m,exportFileName,b,MessageBoxIcon.Question);
					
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
					for(int k=0;k<lists.Length;k++)
					{
						rows[k]=new ListViewItem[lists[k].Items.Count];
						lists[k].Items.CopyTo(rows[k],0);
					}
				}));
				
				for(int k=0;k<lists.Length && isSaving && !IsStopped;k++)
				{
					string O_I_L=strSourceDirectory+Path.DirectorySeparatorChar+StringTable.GetString(1366)+StringTable.GetString(1387)+pages[k].Name+".csv";
					
					StringBuilder l_l=new StringBuilder();
					if(saveMode==0)
						l_l.Append("\"ImageID\",\"ImageURI\",\"ImageURL\",\"DownloadName\"");
					
					char q='\"';
					char cm=',';
					
					foreach(ListViewItem item in rows[k])
					{
						if(!isSaving || IsStopped) break;
						
						if(l_l.Length>0)
							l_l.Append("\n");
						
						if(saveMode==0)
							l_l.Append(q+item.Text+q+cm+q+item.SubItems[2].Text+q+cm+q+item.SubItems[3].Text+q+cm);
						else
							l_l.Append(item.SubItems[2].Text);
						
						savedRowCount++;
					}
					
					File.WriteAllText(O_I_L,l_l.ToString());
				}
			}
			catch(Exception Ex)
			{
				error=Ex.Message;
			}
			
			if(IsDisposed)
				return;
			Invoke(new MethodInvoker(delegate
			{
				saveAllRowsButton.Text="Save All Rows\u2026";
				saveAllLinksButton.Text="Save All Links\u2026";
				saveAllRowsButton.Enabled=true;
				saveAllLinksButton.Enabled=true;
				
				string _sm_=error??"Success!";
				_sm_+="\n\n"+savedRowCount+" Rows\r\nhave been Saved to:\n"+strSourceDirectory;
				TopMostMessageBox.Show(_sm_,exportFileName);
			}));
		}
		
	}
}
