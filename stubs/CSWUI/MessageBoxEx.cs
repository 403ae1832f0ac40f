// Stand-in for the host program's message box (CSW.Controls.MessageBoxEx): a plain modal message.
using System.Windows.Forms;

namespace CSW.Controls;

public static class MessageBoxEx
{
    public static DialogResult ShowDialogEx(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }
}
