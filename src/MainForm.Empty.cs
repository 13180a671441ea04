public partial class MainForm : System.Windows.Forms.Form
{
}
