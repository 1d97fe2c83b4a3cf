using System.Windows.Forms;

namespace Posttweetr
{
    /// <summary>
    /// Settings and About pages, opened from the tray menu.
    /// </summary>
    public partial class settings_form : Form
    {
        public settings_form()
        {
            InitializeComponent();
            var assembly = typeof(settings_form).Assembly.GetName();
            aboutLabel.Text = assembly.Name + " " + assembly.Version;
        }
    }

}
