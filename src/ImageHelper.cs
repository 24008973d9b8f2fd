/*
 * Resizes one image file on disk to a bounded size and saves the copy beside it or in a subfolder.
 * Resize checks that the file exists, gets the destination folder from CheckDestination, scales
 * with ResizeImage, and builds the new name from the preset's prefix and suffix around the
 * original base name and extension.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace QuickResizer
{
    public static class ImageHelper
    {
        public static void Resize(string filePath, ResizerItem resizer)
        {
            var fileInfo = new FileInfo(filePath);

            // A missing file is skipped silently.
            if (fileInfo.Exists)
            {
                string destinationDirectoryPath = CheckDestination(fileInfo, resizer.SubFolder);

                // Strips the extension: "photo.jpg" becomes "photo", and with prefix "s_" and
                // suffix "_x" the output is "s_photo_x.jpg".
                string fileNameWithoutExtension = fileInfo.Name.Substring(
                    0, fileInfo.Name.Length - fileInfo.Extension.Length);

                Image currentImage = Image.FromFile(fileInfo.FullName);

                Image resizedImage = ResizeImage(currentImage, resizer.Width, resizer.Height);
                // Read before Dispose: the output is saved in the source's format, not PNG.
                var imageFormat = currentImage.RawFormat;
                // Disposing releases the lock Image.FromFile keeps on the source, which lets the
                // save overwrite it when prefix, suffix and subfolder are all empty.
                currentImage.Dispose();

                string newFileName = Path.Combine(destinationDirectoryPath,
                    resizer.Prefix + fileNameWithoutExtension + resizer.Suffix +
                    fileInfo.Extension);

                resizedImage.Save(newFileName, imageFormat);
                resizedImage.Dispose();
            }
        }

        /// <summary>
        /// A blank subfolder means the source's own folder; otherwise the subfolder is created
        /// under it if missing.
        /// </summary>
        private static string CheckDestination(
            FileInfo fileInfo, string subFolder)
        {
            string path = fileInfo.DirectoryName;

            if (!String.IsNullOrWhiteSpace(subFolder))
            {
                path = Path.Combine(path, subFolder);
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        private static Bitmap ResizeImage(Image image, int maxWidth, int maxHeight)
        {
            var bitmap = new Bitmap(image);

            int width = bitmap.Width;
            int height = bitmap.Height;

            // Original image's width/height factor.
            var widthHeightFactor = (double)bitmap.Width / (double)bitmap.Height;

            // If the image is portrait or square (width = height or width < height)...
            if (widthHeightFactor <= 1 && bitmap.Width > maxWidth)
            {
                // Then resize it based on its width.
                width = maxWidth;
                // For a 600x800 image the factor is 0.75; with maxWidth 300 the size becomes 300
                // by round(300 / 0.75) = 400. Portrait images are bounded only by width, so their
                // height may still exceed maxHeight.
                height = (int)Math.Round(width / widthHeightFactor);
            }
            else if (widthHeightFactor > 1 && bitmap.Height > maxHeight)
            {
                // Otherwise resize it based on its height.
                height = maxHeight;
                // For 1600x900 the factor is about 1.778; with maxHeight 450 the width becomes
                // round(450 * 1.778) = 800. Images already inside the bound keep their size.
                width = (int)Math.Round(height * widthHeightFactor);
            }

            var resizedBitmap = new Bitmap(bitmap, width, height);

            Graphics graphic = Graphics.FromImage(resizedBitmap);
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            graphic.DrawImage(bitmap, 0, 0, resizedBitmap.Width, resizedBitmap.Height);
            graphic.Dispose();

            bitmap.Dispose();

            return resizedBitmap;
        }
    }
}
