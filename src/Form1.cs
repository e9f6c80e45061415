namespace PEDROv2
{
    /// <summary>
    /// The main window that main opens.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            this.Text = "PEDROv2";
        }
    }
}
