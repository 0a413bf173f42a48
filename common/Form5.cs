using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// Purchase note, shown before the vendor's page opens.
    /// </summary>
    public class Form5 : NoteForm
    {
        public Form5() : base("خرید نرم افزار", "برای خرید نرم افزار به صفحه فروش هدایت می شوید. پس از خرید، سریال را در بخش فعالسازی وارد نمایید.")
        {
            RightToLeft = RightToLeft.Yes;
        }
    }
}
