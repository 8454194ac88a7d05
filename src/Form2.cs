using System.Windows.Forms;

namespace tekito
{
    // 設定ダイアログ
    // Form1 fills the controls before ShowDialog and reads them back after OK.
    public partial class Form2 : Form
    {
        // コンストラクタ
        public Form2()
        {
            // Visual Studio 用
            InitializeComponent();
        }
    }
}
