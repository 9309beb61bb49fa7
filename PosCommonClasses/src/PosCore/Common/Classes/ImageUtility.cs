/*
 * Draws text into bitmaps with System.Drawing. Each string is first measured on a scratch 1x1
 * bitmap and then drawn onto a bitmap of the measured size. Lists of strings, or pairs of images,
 * are stacked top to bottom on a white background. Text that contains Arabic-range characters gets
 * a U+200E mark after some spaces before it is drawn. The class can also look up the installed
 * encoder for an image format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;

namespace Elmetor.PosCore.Common.Classes
{
    public static class ImageUtility
    {
        /// <summary>
        /// Creates an image composed of vertically-drawn text.
        /// </summary>
        /// <param name="text">text to draw</param>
        /// <param name="font">font to use</param>
        /// <param name="textColor">color of text</param>
        /// <param name="backColor">color of background</param>
        /// <returns></returns>
        public static Image DrawTextVertical(string text, Font font, Color textColor, Color backColor)
        {
            var textSize = SizeF.Empty;

            // A 1x1 bitmap supplies a Graphics to measure with before the real size is known.
            using(var img = new Bitmap(1, 1))
            {
                using(var drawing = Graphics.FromImage(img))
                {
                    textSize = drawing.MeasureString(text, font);
                }
            }

            // The casts truncate the fractional size, so 52.7 x 15.3 becomes a 52 x 15 bitmap.
            var textImage = new Bitmap((int)textSize.Width, (int)textSize.Height);

            using (var drawing = Graphics.FromImage(textImage))
            {
                using (Brush textBrush = new SolidBrush(textColor))
                {
                    drawing.Clear(backColor);

                    // The size was measured from the original text, but the string drawn at 0,0 is
                    // the one returned by GetRightOrientation.
                    drawing.DrawString(GetRightOrientation(text), font, textBrush, 0, 0);

                    drawing.Save();
                }
            }

            return textImage;
        }

        /// <summary>
        /// Each element is drawn with a 10-point generic monospace font, black on white, and the
        /// results are stacked in list order.
        /// </summary>
        public static Image DrawTextVertical(List<string> textElements)
        {
            var prospectLineImages = new List<Image>();

            Font font = new Font(FontFamily.GenericMonospace, 10);

            foreach (var element in textElements)
            {
                Image textImage = ImageUtility.DrawTextVertical(element, font, Color.Black, Color.White);

                prospectLineImages.Add(textImage);
            }

            // The height is the sum of all line heights and the width is that of the widest line.
            // If the list is empty, Max throws InvalidOperationException.
            int finalHeight =  prospectLineImages.Sum(item => item.Height);

            int finalWidth = prospectLineImages.Max(item => item.Width);

            Bitmap finalImage = new Bitmap(finalWidth, finalHeight);

            int top = 0;

            using (Graphics g = Graphics.FromImage(finalImage))
            {
                SolidBrush backBrush = new SolidBrush(Color.White);

                g.FillRectangle(backBrush, 0, 0, finalWidth, finalHeight);

                for (int i = 0; i < prospectLineImages.Count; i++)
                {
                    // Each top is the running sum of the heights above it, so heights 15, 15 and
                    // 18 give tops 0, 15 and 30.
                    top = top + (i == 0 ? 0 : prospectLineImages[i - 1].Height);

                    g.DrawImage(prospectLineImages[i], 0, top);
                }
            }

            return finalImage;
        }

        /// <summary>
        /// Places image2 directly under image1 and leaves white to the right of the narrower one.
        /// For example, 100x20 over 80x30 gives 100x50.
        /// </summary>
        public static Image AppendImagesVertical(Image image1, Image image2)
        {
            var finalHeight = image1.Height + image2.Height;
            var maxWidth = Math.Max(image1.Width, image2.Width);

            Bitmap toReturn = new Bitmap(maxWidth, finalHeight);

            using (Graphics g = Graphics.FromImage(toReturn))
            {
                SolidBrush backBrush = new SolidBrush(Color.White);

                g.FillRectangle(backBrush, 0, 0, maxWidth, finalHeight);

                g.DrawImage(image1, 0, 0);
                g.DrawImage(image2, 0, image1.Height);
            }

            return toReturn;
        }

        public static ImageCodecInfo GetImageEncoder(ImageFormat format)
        {
            var codecs = ImageCodecInfo.GetImageEncoders();

            // List.Find returns null when no installed encoder has the format's Guid.
            return codecs.ToList().Find(item => item.FormatID == format.Guid);
        }

        /// <summary>
        /// For Arabic text, a U+200E mark is added after each space that is followed by a
        /// non-space, so in a run of spaces only the last one gets it. The loop stops one character
        /// short because it looks ahead at src[i+1], and the final character is appended
        /// afterwards. Null, empty or non-Arabic input is returned unchanged.
        /// </summary>
        public static string GetRightOrientation(string src)
        {
            if (ImageUtility.HasArabicCharacters(src))
            {
                var sb = new StringBuilder();

                for(int i=0, n=src.Length; i<n - 1; i++)
                {
                    sb.Append(src[i]);
                    if(src[i] == ' ' && src[i+1] != ' ')
                    {
                        sb.Append('\x200E');
                    }
                }

                sb.Append(src[src.Length - 1]);

                return sb.ToString();
            }
            else
                return src;
        }

        public static bool HasArabicCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            // The ranges fall in the Arabic, Arabic Supplement and Arabic presentation-form
            // blocks. A single matching character is enough to return true.
            var regEx = new Regex(@"[\u0600-\u06FF]|[\u0750-\u077F]|[\uFB50-\uFC3F]|[\uFE70-\uFEFC]");
            return regEx.IsMatch(text);
        }
    }
}
