/*
 * Shows the MyMessage dialog modally with the given text and buttons, and returns its
 * DialogResult.
 */
using System.Windows.Forms;
using Common;

/// <summary>
/// 消息框
/// </summary>
public static class MyMessageBox
{
    public static DialogResult Show(string message, string cap, MessageBoxButtons btn)
    {
        return new MyMessage() { Msg = message, Button = btn }.ShowDialog();
    }
    public static DialogResult Show(string message)
    {
        return Show(message, "", MessageBoxButtons.OK);
    }
}
