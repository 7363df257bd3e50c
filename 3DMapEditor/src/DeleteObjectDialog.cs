/*
 * Builds the delete dialog from its designer setup: Index takes whole numbers from 1 to 255, and
 * the OK and Cancel buttons set DialogResult.
 */
using System.Windows.Forms;

namespace _3DMapEditor
{
    public partial class DeleteObjectDialog : Form
    {
        //--------------------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------------------
        public DeleteObjectDialog()
        {
            InitializeComponent();
        }
    }
}
