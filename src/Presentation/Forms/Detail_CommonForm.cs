using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvnoTec.Presentation.Forms
{
    /// <summary>
    /// Help/Details window: an optional content form (a detail form or a table container) above the help text.
    /// </summary>
    public partial class Detail_CommonForm : Form
    {
        private const int DEFAULT_WIDTH = 514;
        private const int MIN_WIDTH = 360;
        private const int MIN_HELP_HEIGHT = 48;
        private const int MAX_HELP_HEIGHT = 240;

        /// <summary>
        /// 0 means no content form: the content panel is hidden and the help fills the window.
        /// </summary>
        private int contentHeight = 0;

        public Detail_CommonForm()
        {
            InitializeComponent();
            UpdateLayout();
        }

        #region Public Methods

        /// <summary>
        /// Replaces the help text.
        /// </summary>
        public void SetHelpContent(string help)
        {
            txtHelp.Text = help ?? string.Empty;
            UpdateLayout();
        }

        /// <summary>
        /// Appends a paragraph to the help text.
        /// </summary>
        public void AddHelpContent(string help)
        {
            if (string.IsNullOrEmpty(help))
            {
                return;
            }
            txtHelp.Text = string.IsNullOrEmpty(txtHelp.Text) ? help : txtHelp.Text + "\r\n\r\n" + help;
            UpdateLayout();
        }

        /// <summary>
        /// Shows the content form at its own size; null shows the help only.
        /// </summary>
        public void AddContentForm(Form content)
        {
            AddContentForm(content, content == null ? DEFAULT_WIDTH : content.ClientSize.Width);
        }

        /// <summary>
        /// Shows the content form with the given width; null shows the help only.
        /// </summary>
        public void AddContentForm(Form content, int width)
        {
            // Previous content is disposed, so a replaced form cannot be shown again.
            foreach (Control control in panelContent.Controls)
            {
                control.Dispose();
            }
            panelContent.Controls.Clear();

            if (content == null)
            {
                contentHeight = 0;
                ClientSize = new Size(DEFAULT_WIDTH, ClientSize.Height);
            }
            else
            {
                // Read before docking to Fill, which resizes the form to the panel.
                contentHeight = content.ClientSize.Height;
                // A top-level form cannot be added as a child control.
                content.TopLevel = false;
                content.FormBorderStyle = FormBorderStyle.None;
                content.Dock = DockStyle.Fill;
                panelContent.Controls.Add(content);
                content.Show();
                // e.g. 300 becomes 360, and the window is never wider than the screen's working
                // area.
                ClientSize = new Size(Math.Min(Math.Max(width, MIN_WIDTH), Screen.PrimaryScreen.WorkingArea.Width), ClientSize.Height);
            }
            UpdateLayout();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sizes the help area to its text and the window to content + help.
        /// </summary>
        private void UpdateLayout()
        {
            panelContent.Visible = contentHeight > 0;

            // e.g. 514 - 12 padding - 2 border - a 17 px scroll bar = 483 px for wrapping.
            int textWidth = ClientSize.Width - panelHelp.Padding.Horizontal - 2 - SystemInformation.VerticalScrollBarWidth;
            // The added space makes empty text measure one line high.
            Size textSize = TextRenderer.MeasureText(txtHelp.Text + " ", txtHelp.Font, new Size(Math.Max(textWidth, 1), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            // e.g. one 15 px line gives 35, raised to 48; text past 240 scrolls inside the box.
            int helpHeight = Math.Min(Math.Max(textSize.Height + panelHelp.Padding.Vertical + 8, MIN_HELP_HEIGHT), MAX_HELP_HEIGHT);

            if (contentHeight > 0)
            {
                panelHelp.Dock = DockStyle.Bottom;
                panelHelp.Height = helpHeight;
            }
            else
            {
                panelHelp.Dock = DockStyle.Fill;
            }

            // When capped, the bottom-docked help keeps its height and the content shrinks.
            int height = Math.Min(contentHeight + helpHeight, Screen.PrimaryScreen.WorkingArea.Height - 40);
            ClientSize = new Size(ClientSize.Width, height);
        }

        #endregion
    }
}
