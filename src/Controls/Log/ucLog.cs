using System;
using System.Windows.Forms;

namespace FileRecoveryWizard.Controls.Log
{
    /// <summary>
    /// Shows the main window's log (frmMain.myForm.mylog), newest message first, and follows it
    /// while the control has a window. Messages may come from any thread.
    /// </summary>
    public class ucLog : UserControl
    {
        private readonly Classes.Log log = frmMain.myForm.mylog;
        private readonly ListView list = new ListView();

        public ucLog()
        {
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            list.VirtualMode = true;
            list.Columns.Add(Constants.LogClm2, 130);
            list.Columns.Add(Constants.LogClm3, 540);
            list.RetrieveVirtualItem += list_RetrieveVirtualItem;
            Controls.Add(list);
        }

        /// <summary>
        /// The list fills whatever room the host gives, so the control never sizes itself: under
        /// Mono an auto-sized control does not shrink with its anchors and would overflow its host.
        /// </summary>
        public override bool AutoSize
        {
            get { return false; }
            set { }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            log.messageComing += log_messageComing;
            ShowMessages();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            log.messageComing -= log_messageComing;
            base.OnHandleDestroyed(e);
        }

        private void log_messageComing(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(ShowMessages));
        }

        private void ShowMessages()
        {
            list.VirtualListSize = log.messages.Count;
            list.Invalidate();
        }

        private void list_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            Classes.Log.LogMessage m = log.messages[e.ItemIndex];
            e.Item = new ListViewItem(new string[] { m.date.ToString(), m.message.Replace(Environment.NewLine, " ") });
        }
    }
}
