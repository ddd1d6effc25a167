/*
 * Lets the user edit a prefilled subject and message, add an e-mail address, and send them to the
 * bug tracker as a report, then shows the tracker's answer and closes.
 */
using System;
using System.Web;
using System.Windows.Forms;

namespace ClearTraceGui
{
    public partial class FeedbackForm : System.Windows.Forms.Form
    {
        public FeedbackForm(string subject, string body)
        {
            InitializeComponent();

            txtSubject.Text = subject;
            txtBody.Text = body;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Submit puts these strings into its form body unchanged, so each is URL-encoded here
            // first; an Error answer throws out of this handler before Close is reached.
            string answer = PelsaRix.ErrorHandling.FogBugz.Submit(Program.BugTrackerUrl,
                HttpUtility.UrlEncode(txtSubject.Text),
                HttpUtility.UrlEncode(Program.BugTrackerUser),
                HttpUtility.UrlEncode("ClearTrace"),
                HttpUtility.UrlEncode("Feedback"),
                HttpUtility.UrlEncode(txtBody.Text),
                HttpUtility.UrlEncode(txtEmail.Text),
                HttpUtility.UrlEncode(""),
                false);

            MessageBox.Show(HttpUtility.UrlDecode(answer), "ClearTrace Feedback");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
