using System.Reflection;
using System.Windows.Forms;

namespace _3DMapEditor
{
    public partial class VersionInformationDialog : Form
    {
        //--------------------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------------------
        public VersionInformationDialog()
        {
            // Must run first, because it creates the labels that are set below.
            InitializeComponent();

            // アプリケーション名とアセンブリのバージョンを表示
            ApplicationNameLabel.Text = Diffinition.ApplicationName;
            VersionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
