/*
 * Lets a DataGrid text column hand off cell drawing: Paint is overridden to raise OnPaint with the
 * same arguments, so the subscribed handler does the drawing and the base text drawing is skipped.
 */
using System.Windows.Forms;
using System.Drawing;

public delegate void PaintEventHandler(
   Graphics g, Rectangle bounds, CurrencyManager Source,
   int rowNum, Brush backBrush, Brush foreBrush, bool alignRight
);

namespace SCAN
{
    class DataGridTextBoxColumnStyle : DataGridTextBoxColumn
    {
        public DataGridTextBoxColumnStyle()
        {
        }

        public new event PaintEventHandler OnPaint;

        protected override void Paint(
           Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum,
           Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            OnPaint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
        }

    }
}
