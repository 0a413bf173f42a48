using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// About box: the product name and version, and OK.
    /// </summary>
    public class AboutBox1 : NoteForm
    {
        public AboutBox1() : base("درباره", Application.ProductName + "\nنسخه " + typeof(AboutBox1).Assembly.GetName().Version)
        {
        }
    }
}
