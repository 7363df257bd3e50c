/*
 * A form whose constructor only runs the designer-built InitializeComponent and adds no behaviour
 * of its own.
 */
using System.Windows.Forms;

namespace _3DMapEditor
{
    public partial class NewDialog : Form
    {
        //--------------------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------------------
        public NewDialog()
        {
            InitializeComponent();
        }
    }
}
