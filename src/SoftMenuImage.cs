using System.Drawing;
using System.Drawing.Imaging;
using MeltaZa.EbbHotkey.Properties;

namespace MeltaZa.EbbHotkey
{

    public static class SoftMenuImage
    {
        public static readonly int ImageWidth = 28;
        public static readonly int ImageHeight = 28;
        public static readonly int PaddingHeight = 26;

        public static readonly double Rate = 1;

        public static readonly Bitmap SoftMenuLeft = MeltaZa.EbbHotkey.Properties.Resources.Hotkey_Left_28P;
        public static readonly Bitmap SoftMenuRight = MeltaZa.EbbHotkey.Properties.Resources.Hotkey_Right_28P;

        public static Bitmap GetSoftMenu(Align align, int index)
        {
            Bitmap image;

            if (align == Align.Left)
                image = SoftMenuLeft;
            else
                image = SoftMenuRight;

            // Each icon sits in a band of ImageHeight + PaddingHeight = 54 rows, so index 2 starts
            // at y = 108 and takes rows 108 to 135.
            int y = (ImageHeight + PaddingHeight) * index;

            return image.Clone(Rectangle.FromLTRB(0, y, image.Width, y + ImageHeight), image.PixelFormat);
        }

        public static void DrawMenu(Align align, int index, Graphics g, int x, int y)
        {
            Bitmap image;

            if (align == Align.Left)
                image = SoftMenuLeft;
            else
                image = SoftMenuRight;

            int top = (ImageHeight + PaddingHeight) * index;

            // The source is the full strip width at one icon's height, scaled into ImageSize at
            // the given point.
            g.DrawImage(image, new Rectangle(new Point(x, y), ImageSize), Rectangle.FromLTRB(0, top, image.Width, top + ImageHeight), GraphicsUnit.Pixel);


        }

        public static Size ImageSize
        {
            get
            {
                // Rate scales the drawn size only; at 1 this is 28 by 28.
                return new Size((int)(ImageWidth * Rate), (int)(ImageHeight * Rate));
            }
        }

        public static int Count(Align align)
        {
            Bitmap image;

            if (align == Align.Left)
                image = SoftMenuLeft;
            else
                image = SoftMenuRight;

            // Ceiling still counts a last icon whose trailing padding is absent: a 298-row strip
            // gives 298 / 54 ≈ 5.5, so 6.
            return (int)System.Math.Ceiling((double)image.Height / (ImageHeight + PaddingHeight));
        }
    }
}
