using System;
using System.Windows.Forms;

namespace Speech
{
    /// <summary>
    /// The About dialog: the program's name and version
    /// </summary>
    public partial class AboutMe : Form
    {
        public AboutMe()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + typeof(AboutMe).Assembly.GetName().Version;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
