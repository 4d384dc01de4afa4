// Stand-in for BrightIdeasSoftware.ObjectListView (NuGet package ObjectListView.Official, not served here):
// a details ListView that adds one row per object from the properties its columns' AspectName names.
// Images are not shown.
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView
    {
        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        // Mono answers false while the list has no handle (its tab not yet shown), so rows would be added from
        // several threads at once; like Windows, ask the form then.
        public new bool InvokeRequired
        {
            get
            {
                Form form = FindForm();
                return IsHandleCreated || form == null ? base.InvokeRequired : form.InvokeRequired;
            }
        }

        // Kept for its callers; links are not drawn as hyperlinks.
        public bool UseHyperlinks { get; set; }

        public void AddObjects(ICollection modelObjects)
        {
            foreach (object model in modelObjects)
            {
                ListViewItem item = new ListViewItem { Tag = model };
                for (int i = 0; i < Columns.Count; i++)
                {
                    OLVColumn column = Columns[i] as OLVColumn;
                    PropertyInfo aspect = column == null ? null : model.GetType().GetProperty(column.AspectName);
                    object value = aspect == null ? null : aspect.GetValue(model, null);
                    string text = value == null ? "" : value.ToString();
                    if (i == 0)
                        item.Text = text;
                    else
                        item.SubItems.Add(text);
                }
                Items.Add(item);
            }
        }
    }

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
    }
}
