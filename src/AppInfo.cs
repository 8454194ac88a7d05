/*
 * Gives the icon that Windows associates with this program's own executable file.
 */
using System.Drawing;
using System.Windows.Forms;

namespace tekito
{
    // アプリケーション情報
    static class AppInfo
    {
        // 実行ファイルに関連付けられたアイコンを取得する
        public static Icon GetIcon()
        {
            return Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }
    }
}
