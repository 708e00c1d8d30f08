// Stand-in for ComponentOne's C1.Silverlight.C1MessageBox: a message box that does not block. The
// answer is the one queued through System.Windows.MessageBox.AnswerNext (one queue for every box;
// an OK-only box answers OK). For Yes/No boxes OK counts as Yes and Cancel as No (YesNo) or Cancel
// (YesNoCancel). The callback runs on the dispatcher after the caller has returned, as when the
// user clicks a button of the shown box.
using System;
using System.Windows;
using System.Windows.Threading;

namespace C1.Silverlight
{
    public enum C1MessageBoxButton { OK = 0, OKCancel = 1, YesNo = 2, YesNoCancel = 3 }

    public enum C1MessageBoxIcon { None = 0, Information = 1, Info = 1, Question = 2, Warning = 3, Error = 4 }

    public static class C1MessageBox
    {
        public static void Show(string message)
        {
            Show(message, "", C1MessageBoxButton.OK, C1MessageBoxIcon.None, null);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon, Action<MessageBoxResult> callback)
        {
            MessageBoxResult answer = button == C1MessageBoxButton.OK
                ? MessageBox.Show(message, caption, MessageBoxButton.OK)
                : MessageBox.Show(message, caption, MessageBoxButton.OKCancel);
            if (button == C1MessageBoxButton.YesNo || button == C1MessageBoxButton.YesNoCancel)
            {
                if (answer == MessageBoxResult.OK) answer = MessageBoxResult.Yes;
                else if (answer == MessageBoxResult.Cancel && button == C1MessageBoxButton.YesNo) answer = MessageBoxResult.No;
            }
            if (callback != null) Dispatcher.CurrentDispatcher.BeginInvoke(() => callback(answer));
        }
    }
}
