/*
 * Shows a message box owned by a temporary top-most form so it opens above other windows,
 * disposing that form afterwards.
 */
using System.Windows.Forms;

namespace HEICConverterWizard
{
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            using (Form topMostForm = new Form { TopMost = true })
            {
                return MessageBox.Show(topMostForm, text, caption);
            }
        }
    }
}
