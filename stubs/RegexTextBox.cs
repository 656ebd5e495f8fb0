/*
 * Stand-in for TzhTechUcLibrary's RegexTextBox, which no package registry serves: a text box that,
 * when it is validated, checks its text for emptiness (EmptyMessage) and against RegexExpression
 * (ErrorMessage), and shows the message with ErrorIcon beside it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TzhTechUcLibrary
{
    public class RegexTextBox : TextBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public RegexTextBox(IContainer container)
        {
            container.Add(this);
        }

        public string EmptyMessage { get; set; }

        public Icon ErrorIcon { get; set; }

        public string ErrorMessage { get; set; }

        public string RegexExpression { get; set; }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            string message = string.Empty;
            if (Text.Length == 0)
            {
                message = EmptyMessage;
            }
            else if (RegexExpression != null && !Regex.IsMatch(Text, RegexExpression))
            {
                message = ErrorMessage;
            }

            if (ErrorIcon != null)
            {
                errorProvider.Icon = ErrorIcon;
            }
            errorProvider.SetError(this, message);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
