/*
 * Singleton base that loads WPF images from resource paths built as PATH_PREFIX + directory + file
 * name. CreateImageSourceList<E> reads one column of a two-dimensional table of PaperIMG or
 * IconIMG values and collects their file names row by row. It then hands the names to the list
 * overload, which loads each one through CreateImageSource and GetBitmapImage. Entry i of the
 * result belongs to row i: blank names and images that fail to load become null entries instead of
 * being dropped.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.Images;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CalraTec.V4Driver.Common.Managers.Base
{
    /// <summary>
    /// 画像Manager
    /// </summary>
    internal class ImageManagerBase<T> : SingletonManagerBase<T> where T : ImageManagerBase<T>, new()
    {
        /// <summary>
        /// These static fields exist once for each closed type T. Joined, PATH_PREFIX +
        /// PAPER_DIRECTORY + "a.png" gives "/PrinterExtension;component/Images/Paper/a.png", so
        /// each directory keeps its trailing slash.
        /// </summary>
        protected static string IMAGE_DIRECTORY = "Images/";
        protected static string ICON_DIRECTORY = "Images/Icon/";
        protected static string PAPER_DIRECTORY = "Images/Paper/";
        protected static string PATH_PREFIX = "/PrinterExtension;component/";

        protected bool CreateImageSourceList<E>(object[,] IMGS, string DIRECTORY_PATH, int index, ref List<ImageSource> imageSourceList)
        {
            var rt = false;

            try
            {
                List<string> fileNames = new List<string>();

                // E picks the cast and index picks the column. For any other E, no names are
                // collected and an empty list comes back with true. A cell of the wrong type
                // throws; the exception is logged, false is returned, and the caller's list is
                // left unchanged.
                if (typeof(E) == typeof(PaperIMG))
                {
                    for (int i = 0; i < IMGS.GetLength(0); i++)
                    {
                        PaperIMG paperIMG = (PaperIMG)IMGS[i, index];
                        fileNames.Add(paperIMG.GetFileName());
                    }
                }
                else if (typeof(E) == typeof(IconIMG))
                {
                    for (int i = 0; i < IMGS.GetLength(0); i++)
                    {
                        IconIMG iconIMG = (IconIMG)IMGS[i, index];
                        fileNames.Add(iconIMG.GetFileName());
                    }
                }

                // The caller's list is replaced, not appended to.
                imageSourceList = new List<ImageSource>();
                rt = CreateImageSourceList(fileNames, DIRECTORY_PATH, ref imageSourceList);

            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            return rt;
        }

        protected bool CreateImageSourceList(List<string> fileNames, string DIRECTORY_PATH, ref List<ImageSource> imageSourceList)
        {
            foreach (var fileName in fileNames)
            {
                // A null placeholder keeps positions aligned with the table rows.
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    imageSourceList.Add(null);
                    continue;
                }

                //Fullパス作成
                var imgPath = CreatePath(PATH_PREFIX, DIRECTORY_PATH, fileName);

                //画像作成
                ImageSource imageSource = null;
                // The result flag is ignored: on failure imageSource stays null, and a null entry
                // is added.
                CreateImageSource(imgPath, ref imageSource);
                imageSourceList.Add(imageSource);
            }

            return true;
        }

        protected bool CreateImageSource(string imagePath, ref ImageSource imageSource)
        {
            bool rt = false;

            // GetBitmapImage returns null on failure, which leaves imageSource untouched and this
            // method returning false.
            var bitmapImage = GetBitmapImage(imagePath);

            if (!object.Equals(bitmapImage, null))
            {
                if (MakeTransparent(ref bitmapImage))
                {
                    imageSource = bitmapImage;
                    rt = true;
                }
            }

            return rt;
        }

        bool MakeTransparent(ref BitmapImage bitmapImage)
        {

            return true;
        }

        /// <summary>
        /// Pieces are concatenated with no separator, so callers must supply the slashes.
        /// </summary>
        protected string CreatePath(params string[] paths)
        {
            //StringBuilder作成
            System.Text.StringBuilder stb = new System.Text.StringBuilder();

            //Parameter分Appeand
            foreach (var path in paths)
            {
                stb.Append(path);
            }

            return stb.ToString();
        }

        private BitmapImage GetBitmapImage(string imagePath)
        {
            BitmapImage rt = null;

            try
            {
                // Any exception, such as one from a malformed path, is swallowed, and null is
                // returned.
                rt = new BitmapImage(new Uri(imagePath, UriKind.Relative));
            }
            catch (Exception)
            {

            }

            return rt;
        }
    }
}
