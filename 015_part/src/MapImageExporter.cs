/*
 * Renders a GMap control to a bitmap and, once the user picks a file name in a save dialog, writes
 * the image there and returns true with that path. If the control yields no image a warning is
 * shown; cancelling the dialog or any exception while saving returns false with an empty path.
 */
using GMap.NET.WindowsForms;
using System.Windows.Forms;

internal static class MapImageExporter
{
    /// <summary>将Control中的绘图结果保存为图像文件(支持控件的图片对象)</summary>
    public static bool SaveMapImage(GMapControl control, out string path)
    {
        var bitmap = control.ToImage();
        if (bitmap != null)
        {
            try
            {
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = StringTable.Get(203535525),
                };

                using (saveFileDialog)
                {
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        path = saveFileDialog.FileName;
                        using (bitmap)
                        {
                            bitmap.Save(path);
                        }

                        return true;
                    }
                }
            }
            catch
            {
            }
        }
        else
        {
            DialogHelper.ShowWarn(StringTable.Get(203535453));
        }

        path = string.Empty;
        return false;
    }
}
