/*
 * Converts images between byte arrays, System.Drawing bitmaps and WPF bitmap types, and offers
 * pixel operations: padding, shrinking to a byte budget, cutting out a rectangle and widening a
 * detected rectangle. Byte arrays are the shared format: ToBitmap decodes them and the ToByteArray
 * overloads encode them back, mostly as JPEG, so AddPadding, ReduceImage and GetSubImage pass
 * through both steps. Several methods log a failure and return an empty array instead of throwing.
 * CheckNvidia stands apart and queries WMI for the installed video controllers.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;

using System.Linq;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Runtime.ExceptionServices;

namespace Common.Helper
{
    public static class ImageHelper
    {
        /// <summary>
        /// Queries WMI for every video controller, logs its details, and returns true when any
        /// controller name contains "NVIDIA" in any letter case; a WMI failure is logged and gives
        /// false.
        /// </summary>
        public static Boolean CheckNvidia()
        {
            try
            {
                Boolean isNvidia = false;

                using (var searcher = new System.Management.ManagementObjectSearcher("select * from Win32_VideoController"))
                {
                    foreach (System.Management.ManagementObject videoController in searcher.Get())
                    {
                        // A controller whose Name is null throws here, which ends the whole check
                        // with false.
                        String name = videoController["Name"].ToString();

                        // Entries are separated by an HTML break tag; properties without a value
                        // show as empty text.
                        Logger.DebugInfo(
                                "Name  -  " + videoController["Name"]?.ToString() + "<" + "/" + "br>" +
                                "DeviceID  -  " + videoController["DeviceID"]?.ToString() + "<" + "/" + "br>" +
                                "AdapterRAM  -  " + videoController["AdapterRAM"]?.ToString() + "<" + "/" + "br>" +
                                "AdapterDACType  -  " + videoController["AdapterDACType"]?.ToString() + "<" + "/" + "br>" +
                                "Monochrome  -  " + videoController["Monochrome"]?.ToString() + "<" + "/" + "br>" +
                                "InstalledDisplayDrivers  -  " + videoController["InstalledDisplayDrivers"]?.ToString() + "<" + "/" + "br>" +
                                "DriverVersion  -  " + videoController["DriverVersion"]?.ToString() + "<" + "/" + "br>" +
                                "VideoProcessor  -  " + videoController["VideoProcessor"]?.ToString() + "<" + "/" + "br>" +
                                "VideoArchitecture  -  " + videoController["VideoArchitecture"]?.ToString() + "<" + "/" + "br>" +
                                "VideoMemoryType  -  " + videoController["VideoMemoryType"]?.ToString() + "<" + "/" + "br>"
                            );

                        if (name.ToUpper().Contains("NVIDIA"))
                            isNvidia = true;
                    }
                }

                return isNvidia;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// The bytes must hold an image format that GDI+ can decode; otherwise the Bitmap
        /// constructor throws an ArgumentException.
        /// </summary>
        public static System.Drawing.Bitmap ToBitmap(byte[] imageArray)
        {
            // The bitmap reads its stream for as long as it lives: the stream is left open for it.
            return new System.Drawing.Bitmap(new MemoryStream(imageArray));
        }

        /// <summary>
        /// Always re-encodes as JPEG whatever the source format, so transparency is lost and each
        /// round trip recompresses the pixels; a null image or a failed save gives an empty array.
        /// </summary>
        public static byte[] ToByteArray(this System.Drawing.Bitmap img)
        {
            if (img == null)
                return new byte[0];

            try
            {
                Byte[] bitmapArr = new Byte[0];

                using (var stream = new MemoryStream())
                {
                    img.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    bitmapArr = stream.ToArray();
                }

                return bitmapArr;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new byte[0];
            }
        }

        /// <summary>
        /// Uses the same JPEG encoding for any Image; on the .NET Framework the attribute lets the
        /// catch receive corrupted-state exceptions, such as an access violation inside GDI+,
        /// instead of the process ending.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public static byte[] ToByteArray(System.Drawing.Image img)
        {
            if (img == null)
                return new byte[0];

            try
            {
                Byte[] bitmapArr = new Byte[0];

                using (var stream = new MemoryStream())
                {
                    img.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    bitmapArr = stream.ToArray();
                }

                return bitmapArr;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new byte[0];
            }
        }

        /// <summary>
        /// Only a BitmapSource is encoded; any other ImageSource, such as a DrawingImage, yields
        /// null rather than an empty array. A passed encoder receives a frame and is saved, and a
        /// WPF encoder can be saved only once, so one instance serves a single call.
        /// </summary>
        public static byte[] ToByteArray(ImageSource imageSource, BitmapEncoder encoder = null)
        {
            if (encoder == null)
                encoder = new JpegBitmapEncoder();

            byte[] bytes = null;
            var bitmapSource = imageSource as BitmapSource;

            if (bitmapSource != null)
            {
                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));

                using (var stream = new MemoryStream())
                {
                    encoder.Save(stream);
                    bytes = stream.ToArray();
                }
            }

            return bytes;
        }

        /// <summary>
        /// Goes through PNG so transparency survives. OnLoad reads the whole stream during EndInit,
        /// which lets the stream be disposed when the using block ends, and Freeze makes the image
        /// usable from other threads.
        /// </summary>
        public static BitmapImage ToBitmapImage(System.Drawing.Bitmap bitmap)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);

                memory.Position = 0;

                var bitmapimage = new BitmapImage();

                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();

                bitmapimage.Freeze();

                return bitmapimage;
            }
        }

        public static BitmapImage ToBitmapImage(byte[] bitmapSource)
        {
            using (var memory = new MemoryStream(bitmapSource))
            {

                memory.Position = 0;

                var bitmapimage = new BitmapImage();

                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();

                bitmapimage.Freeze();

                return bitmapimage;
            }
        }

        /// <summary>
        /// For an ImageSource that is not a BitmapSource the conversion yields null and no file is
        /// written.
        /// </summary>
        public static void SaveImage(ImageSource imageSource, String path)
        {
            saveImage(ToByteArray(imageSource), path);
        }

        /// <summary>
        /// With isUnique, path is a folder and a time-stamped file name is generated; otherwise
        /// path is the full file name.
        /// </summary>
        public static void SaveImage(Byte[] image, String path, Boolean isUnique = true)
        {
            if (isUnique)
                SaveImage(image, path, DateTime.Now);
            else
                saveImage(image, path);
        }

        /// <summary>
        /// Names the file by tick count, e.g. ticks 638000000000000000 with info "front" give
        /// "Img_638000000000000000_front.jpg" after a backslash is added to path. Two saves with
        /// the same timestamp and info write to the same file, and the later one replaces it.
        /// </summary>
        public static void SaveImage(Byte[] image, String path, DateTime dateTime, String info = "")
        {
            String fileName;
            if(info == "")
                fileName = String.Format("Img_{0}.jpg", dateTime.Ticks);
            else
                fileName = String.Format("Img_{0}_{1}.jpg", dateTime.Ticks, info);

            if (!path.EndsWith("\\"))
                path += "\\";

            path = path + fileName;

            saveImage(image, path);
        }

        /// <summary>
        /// Decodes the bytes and re-encodes them as JPEG; null or empty input writes nothing.
        /// OnLoad finishes decoding before the stream is disposed, and PreservePixelFormat keeps
        /// the decoded pixel format instead of converting it.
        /// </summary>
        private static void saveImage(Byte[] image, String path)
        {
            if(image != null && image.Length > 0)
            {
                BitmapImage bImg;

                using (var stream = new MemoryStream(image))
                {
                    stream.Position = 0;
                    bImg = new BitmapImage();
                    bImg.BeginInit();
                    bImg.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                    bImg.CacheOption = BitmapCacheOption.OnLoad;
                    bImg.UriSource = null;
                    bImg.StreamSource = stream;
                    bImg.EndInit();
                }

                bImg.Freeze();

                var encoder = new JpegBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bImg));

                using (var fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create))
                    encoder.Save(fileStream);
            }
        }

        public static Byte[] GetImage(String path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// Adds a border of paddingPerc of each dimension on every side: a 200x100 image at 0.3
        /// gives perW 60 and perH 30, so the image is drawn at (60, 30) on a 320x160 canvas filled
        /// with colorPadding, and the result is returned as JPEG.
        /// </summary>
        public static Byte[] AddPadding(Byte[] img, System.Drawing.Color colorPadding, double paddingPerc = 0.3)
        {
            Byte[] bytes = new byte[0];

            using (var bmp = new System.Drawing.Bitmap(ToBitmap(img)))
            {
                var perW = (int)(bmp.Width * paddingPerc);
                var perH = (int)(bmp.Height * paddingPerc);

                using (var bmp2 = new System.Drawing.Bitmap(bmp.Width + (perW*2), bmp.Height + (perH*2)))
                using (var g = System.Drawing.Graphics.FromImage(bmp2))
                {

                    g.Clear(colorPadding);
                    g.DrawImage(bmp, perW, perH);
                    bytes = ToByteArray(bmp2);
                }
            }

            return bytes;
        }

        /// <summary>
        /// Returns the input unchanged when it is null, empty or already under maxBytes (default
        /// 204800 bytes). A scale factor outside (0, 1) becomes 0.85. Each pass shrinks the
        /// previous output by the factor and re-encodes it as JPEG, stopping once the result fits
        /// or after 20 passes.
        /// </summary>
        public static Byte[] ReduceImage(Byte[] image, double scaleFactor = 0.75, int maxBytes = 204800)
        {

            Byte[] output = image;
            int counter = 0;

            if (image == null || image.Length <= 0)
                return image;

            if (maxBytes <= 0)
                maxBytes = 204800;

            if (image.Length < maxBytes)
                return image;

            if (scaleFactor >= 1 || scaleFactor <= 0)
                scaleFactor = 0.85;

            do
            {
                counter++;

                if (output == null || output.Length <= 0)
                    return null;

                using (var bmp = new System.Drawing.Bitmap(ToBitmap(output)))
                {
                    var newImageWidth = (int)(bmp.Width * scaleFactor);
                    var newImageHeight = (int)(bmp.Height * scaleFactor);

                    // When a side would fall below 100 pixels, the factor is reset so the shorter
                    // side lands on about 100: 300x120 at 0.75 gives 225x90, so the factor becomes
                    // 100/120 and the pass yields 250x100. The new factor is kept for later
                    // passes.
                    if (newImageWidth < 100 || newImageHeight < 100)
                    {
                        if (newImageWidth > newImageHeight)
                        {
                            scaleFactor = 100 / (double)bmp.Height;
                        }
                        else
                        {
                            scaleFactor = 100 / (double)bmp.Width;
                        }
                    }

                    // An encoding failure returns an empty array, which ends the loop and is
                    // returned.
                    output = ToByteArray(bmp.GetThumbnailImage(
                        (int)(bmp.Width * scaleFactor),
                        (int)(bmp.Height * scaleFactor),
                        () => false,
                        IntPtr.Zero));
                }

            } while (output.Length > maxBytes && counter < 20);

            return output;
        }

        public static BitmapSource ToBitmapSource(Byte[] image)
        {
            if (image == null)
                return null;

            var imageSourceConverter = new System.Windows.Media.ImageSourceConverter();

            return (BitmapSource)imageSourceConverter.ConvertFrom(image);
        }

        /// <summary>
        /// Unlike ToBitmapImage, the result is not frozen, so it stays bound to the thread that
        /// created it.
        /// </summary>
        public static BitmapSource ToBitmapSource(System.Drawing.Image image)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                image.Save(memory, System.Drawing.Imaging.ImageFormat.Png);

                memory.Position = 0;

                var bitmapimage = new BitmapImage();

                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();

                return bitmapimage;
            }
        }

        /// <summary>
        /// Copies the rectangle's pixels into a new bitmap of the rectangle's size and returns it
        /// as JPEG; a null rectangle or an undecodable image is logged and gives an empty array.
        /// </summary>
        public static byte[] GetSubImage(byte[] image, System.Drawing.Rectangle? rectangle)
        {
            try
            {
                using (var destinyBitMap = new System.Drawing.Bitmap(rectangle.Value.Width, rectangle.Value.Height))
                using (var bmp = ToBitmap(image))
                using (var g = System.Drawing.Graphics.FromImage(destinyBitMap))
                {
                    g.DrawImage(bmp, 0, 0, rectangle.Value, System.Drawing.GraphicsUnit.Pixel);
                    return ToByteArray(destinyBitMap);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new byte[0];
            }
        }

        public static String ToBase64(BitmapSource image)
        {
            if (image == null)
                return null;

            var jpgBmp = new JpegBitmapEncoder();
            jpgBmp.Frames.Add(BitmapFrame.Create(image));

            using (var memory = new MemoryStream())
            {
                jpgBmp.Save(memory);
                return Convert.ToBase64String(memory.ToArray());
            }
        }

        public static String ToBase64(Byte[] image)
        {
            if (image == null)
                return null;

            return Convert.ToBase64String(image);
        }

        /// <summary>
        /// Widens a detected rectangle by cropX and cropY percent of its own size, split evenly
        /// between both sides, and falls back when the result crosses the image. E.g. (50, 40, 200,
        /// 100) with 20 and 10 gives adjX 40 and adjY 10, so x 30, y 35, width 240, height 110;
        /// with originWidth 260 the right edge at 270 is too far, so x returns to 50 and width to
        /// 199. A zero or negative size gives null.
        /// </summary>
        public static System.Drawing.Rectangle? CropAdj(System.Drawing.Rectangle detectNoCrop, Int32 originWidth, Int32 originHeight, Int32 cropX, Int32 cropY)
        {
            Int32 x = detectNoCrop.X;
            Int32 y = detectNoCrop.Y;
            Int32 width = detectNoCrop.Width;
            Int32 height = detectNoCrop.Height;

            if (width <= 0 || height <= 0)
                return null;

            detectNoCrop = new System.Drawing.Rectangle(x, y, width, height);

            Int32 adjX = (Int32)Math.Floor((width * cropX) / 100.0);
            Int32 adjY = (Int32)Math.Floor((height * cropY) / 100.0);

            x -= adjX / 2;
            // A left or top edge at zero or below is moved to 2, without shortening the width or
            // height.
            if (x <= 0)
                x = 2;

            y -= adjY / 2;
            if (y <= 0)
                y = 2;

            width += adjX;
            height += adjY;

            Int32 whFinalX = x + width;
            Int32 whFinalY = y + height;

            if (whFinalX > originWidth)
            {
                width = detectNoCrop.Width - 1;
                x = detectNoCrop.X;
                whFinalX = x + width;
            }

            if (whFinalY > originHeight)
            {
                height = detectNoCrop.Height - 1;
                y = detectNoCrop.Y;
                whFinalY = y + height;
            }

            // This is reached only when the original rectangle itself, less one pixel, still
            // crosses the image; the size is then cut so the rectangle ends exactly at the image
            // edge.
            if(whFinalX > originWidth && whFinalY <= originHeight)
            {
                width = originWidth - detectNoCrop.X;
                x = detectNoCrop.X;
            }
            else if (whFinalY > originHeight && whFinalX <= originWidth)
            {
                height = originHeight - detectNoCrop.Y;
                y = detectNoCrop.Y;
            }
            else if(whFinalX > originWidth && whFinalY > originHeight)
            {
                width = originWidth - detectNoCrop.X;
                x = detectNoCrop.X;

                height = originHeight - detectNoCrop.Y;
                y = detectNoCrop.Y;
            }

            return new System.Drawing.Rectangle(x,
                                                        y,
                                                        width,
                                                        height);
        }
    }
}
