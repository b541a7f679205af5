/*
 * Saves uploaded images to disk and post-processes them: adding a text or image watermark and
 * producing scaled thumbnails. The first UpLoadImage overload writes the upload through
 * SaveUpLoadImage. Depending on a site setting it then passes the name through Water, which picks
 * WaterString or WaterPic, and optionally through Thumb. Each step takes a bare file name and
 * returns the name of the file it produced, so results chain. Site settings come from
 * CALRELIO.BLL.WebConfig records 1 and 2, and folders come from the UpLoad and UpLoadShow app
 * settings. The second UpLoadImage overload saves under a caller-chosen name and makes a
 * fixed-size thumbnail.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALRELIO.Assist
{
    /// <summary>
    /// PicPro 的摘要说明
    /// </summary>
    public class PicPro
    {
        public PicPro()
        {
        }

        /// <summary>
        /// 上传并加水印处理图片
        /// 返回图片路径
        /// </summary>
        public string UpLoadImage(FileUpload upImage, int Type)
        {
            // The test is case-sensitive and has no dot, so "a.GIF" takes the other branch and any
            // name ending in "gif" takes this one.
            string pictype = upImage.FileName;
            if (pictype.EndsWith("gif"))
            {
                // GIFs are saved without a watermark or thumbnail. If saving fails, only the
                // UpLoadShow prefix is returned.
                return (System.Configuration.ConfigurationManager.AppSettings["UpLoadShow"] + SaveUpLoadImage(upImage));
            }
            else
            {

                string picname = SaveUpLoadImage(upImage);               //上传图片
                if (picname != "")
                {
                    // Type 1 returns the full-size image; any other value returns a thumbnail.
                    if (Type == 1)
                    {
                        ////主图生成 水印加载了则返回水印后的图片名称，没有加载则返回原来的图片名称
                        CALRELIO.BLL.WebConfig webconfig = new CALRELIO.BLL.WebConfig();
                        // Config record 2 holding "1" switches watermarking on.
                        if (webconfig.GetModel(2).value == "1")
                        {
                            return (System.Configuration.ConfigurationManager.AppSettings["UpLoadShow"] + Water(picname));
                        }
                        else
                        {
                            return (System.Configuration.ConfigurationManager.AppSettings["UpLoadShow"] + picname);
                        }
                    }
                    else
                    {//缩略图生成 水印加载了则返回加水印后图片的缩略图，没有加载则返回原图片的缩略图。
                        //注：缩略图大小根据width决定
                        CALRELIO.BLL.WebConfig webconfig = new CALRELIO.BLL.WebConfig();
                        if (webconfig.GetModel(2).value == "1")
                        {
                            // The watermark is applied first, so the thumbnail is made from the
                            // watermarked file name that Water returns.
                            return (System.Configuration.ConfigurationManager.AppSettings["UpLoadShow"] + Thumb(Water(picname)));
                        }
                        else
                        {
                            return (System.Configuration.ConfigurationManager.AppSettings["UpLoadShow"] + Thumb(picname));
                        }
                    }
                }
                else
                {
                    // An empty result from SaveUpLoadImage means the file was rejected or could
                    // not be written.
                    return "";
                }
            }
        }
        /// <summary>
        /// 上传图片，生成成后返回缩略图路径名称
        /// </summary>
        public string Thumb(string picname)
        {
            // Reads from the folder mapped from UpLoadShow.
            string filePath = System.Web.HttpContext.Current.Server.MapPath(System.Configuration.ConfigurationManager.AppSettings["UpLoadShow"]) + picname;

            System.Drawing.Image srcImage = System.Drawing.Image.FromFile(filePath);
            int width = 200;
            // The width is fixed at 200 and the height keeps the aspect ratio with integer
            // division, e.g. 800x600 gives 200*600/800 = 150.
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(width, width * srcImage.Height / srcImage.Width);

            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm);
            using (g)
            {
                g.DrawImage(srcImage, 0, 0, bm.Width, bm.Height);
                // The thumbnail is written next to the source with ".jpeg" appended to the full
                // name, e.g. "x.png" becomes "x.png.jpeg". The source file is kept.
                bm.Save(filePath + ".jpeg", System.Drawing.Imaging.ImageFormat.Jpeg);
                g.Dispose();
            }
            bm.Dispose();
            srcImage.Dispose();

            return (picname + ".jpeg");
        }

        /// <summary>
        /// 仅生成图片并返回生成后名称
        /// </summary>
        private string SaveUpLoadImage(FileUpload upImage)
        {
            string picname = "";
            // Writes under the UpLoad setting, which is a different key from the UpLoadShow folder
            // that Thumb and WaterPic read.
            string filePath = System.Configuration.ConfigurationManager.AppSettings["UpLoad"];
            // The stored name is this value plus the original extension.
            string time = Assistant.GetRandomCodeAndTime();

            if (upImage.PostedFile != null)
            {
                System.Web.HttpPostedFile upFile = upImage.PostedFile;
                int length = upFile.ContentLength;             //获得文件长度
                // Empty uploads and uploads over 1048576 bytes (1 MiB) are rejected with "".
                if ((length == 0) || (length > 1048576))
                    return "";
                string fileName = upFile.FileName;
                // The extension is lowercased before the whitelist check, so ".JPG" is accepted
                // and stored as ".jpg".
                String extension = System.IO.Path.GetExtension(fileName).ToLower();
                //检查文件扩展名称是否合法
                if ((extension != ".jpg") && (extension != ".jpeg") && (extension != ".gif") && (extension != ".bmp") && (extension != ".png"))
                    return "";

                // The whole upload is buffered in memory; the length is already capped at 1 MiB
                // above.
                byte[] context = new byte[length];
                upFile.InputStream.Read(context, 0, length);
                picname = time + extension;
                try
                {
                    // FileMode.Create overwrites any file of the same name.
                    System.IO.FileStream fs = new System.IO.FileStream(HttpContext.Current.Server.MapPath(filePath + picname), System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    fs.Write(context, 0, context.Length);
                    fs.Close();

                    return picname;
                }
                catch
                {
                    // Any write failure is reported as "", the same as a rejected upload.
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 通用图片加水印方法
        /// 默认调用水印方法，内部进行水印文字还是图片判定，
        /// 内部对图片格式判定，gif格式返回原图片名称
        /// 若使用原图片加水印，返回水印后图片名称
        /// </summary>
        public string Water(string picname)
        {
            CALRELIO.BLL.WebConfig webconfigfile = new CALRELIO.BLL.WebConfig();
            // Config record 1 selects the watermark kind: a key of "1" means its value is the
            // watermark text, otherwise its value is a watermark image file name.
            if (webconfigfile.GetModel(1).key == "1")
            {
                return WaterString(webconfigfile.GetModel(1).value, picname);
            }
            else
            {
                // Argument order differs from WaterString: here the picture comes first and the
                // watermark file second.
                return WaterPic(picname, webconfigfile.GetModel(1).value);
            }
        }

        /// <summary>
        /// 将传进来的图片添加水印后返回图片路径名称
        /// 图片格式为gif时不进行水印操作
        /// filePath 用来加水印的源图片的路径
        /// waterFile 水印图片路径
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="waterFile"></param>
        public string WaterPic(string filePath, string waterFile)
        {
            string basePath = System.Web.HttpContext.Current.Server.MapPath(System.Configuration.ConfigurationManager.AppSettings["UpLoadShow"]);
            //图片格式为gif则不执行水印操作
            string picHou = filePath.Substring(filePath.LastIndexOf("."), filePath.Length - filePath.LastIndexOf("."));
            // The comparison ignores case, so ".GIF" is also returned untouched.
            if (String.Compare(picHou, ".gif", true) == 0)
            {
                return filePath;
            }
            string pic;                                                 //图片地址
            pic = basePath + filePath;                                 //图片地址
            // 25 becomes an alpha factor of 0.25 in the color matrix below.
            int Transparency = 25;                                      //水印透明度

            System.Drawing.Image image = null;                          //原图
            System.Drawing.Image copyImage = null;                      //水印图片
            System.Drawing.Graphics g = null;                           //画刷

            try
            {
                image = System.Drawing.Image.FromFile(pic, true);       //原图
                copyImage = System.Drawing.Image.FromFile(basePath + waterFile, true);

                g = System.Drawing.Graphics.FromImage(image);           //画刷

                // The watermark goes in the bottom-right corner. With a 800x600 picture and a
                // 100x50 mark it starts at (700,550). A mark larger than the picture gives
                // negative coordinates.
                int width = image.Width - copyImage.Width;      //源图宽度-水印宽度，获得水印宽座标坐标
                int height = image.Height - copyImage.Height;  //源图高度-水印高度，获得水印高度坐标
               

                #region =====水印透明度问题

                // Identity for RGB; only the alpha row is scaled, so the mark is drawn at 25% of
                // its own opacity.
                System.Drawing.Imaging.ColorMatrix matrixItem = new System.Drawing.Imaging.ColorMatrix(
                        new float[][]   
                            {
                                new float[] {1, 0, 0, 0, 0},
                                new float[] {0, 1, 0, 0, 0},
                                new float[] {0, 0, 1, 0, 0},
                                new float[] {0, 0, 0, (float)Transparency/100, 0},
                                new float[] {0, 0, 0, 0, 1}
                            });
                System.Drawing.Imaging.ImageAttributes imgAttributes = new System.Drawing.Imaging.ImageAttributes();
                imgAttributes.SetColorMatrix(matrixItem, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                // The source rectangle starts at (10,10) inside the watermark image but keeps the
                // mark's full width and height.
                g.DrawImage(copyImage, new System.Drawing.Rectangle(width, height, copyImage.Width, copyImage.Height), 10, 10, copyImage.Width, copyImage.Height, System.Drawing.GraphicsUnit.Pixel, imgAttributes);

                #endregion

                #region =====图片生成

                //图片存储格式，只能修改上传格式，gif格式不修改存储格式。
                string[] allowExtension = { ".jpg", ".gif", ".png", ".bmp", ".tiff", ".wmf", ".ico" };
                System.IO.FileInfo fi = new System.IO.FileInfo(pic);
                // The output format follows the file's extension; an extension not listed falls
                // back to GIF.
                System.Drawing.Imaging.ImageFormat imageType = System.Drawing.Imaging.ImageFormat.Gif; switch (fi.Extension.ToLower())
                {
                    case ".jpg": imageType = System.Drawing.Imaging.ImageFormat.Jpeg; break;
                    case ".jpeg": imageType = System.Drawing.Imaging.ImageFormat.Jpeg; break;
                    case ".gif": imageType = System.Drawing.Imaging.ImageFormat.Gif; break;
                    case ".png": imageType = System.Drawing.Imaging.ImageFormat.Png; break;
                    case ".bmp": imageType = System.Drawing.Imaging.ImageFormat.Bmp; break;
                    case ".tif": imageType = System.Drawing.Imaging.ImageFormat.Tiff; break;
                    case ".wmf": imageType = System.Drawing.Imaging.ImageFormat.Wmf; break;
                    case ".ico": imageType = System.Drawing.Imaging.ImageFormat.Icon; break;
                }
                //存储图象到流
                System.IO.MemoryStream memStream = new System.IO.MemoryStream(); image.Save(memStream, imageType); byte[] bytes = memStream.ToArray();
                // Image.FromFile keeps the file locked until the image is disposed. The images
                // must be released here, before the original is deleted and rewritten below.
                image.Dispose();
                copyImage.Dispose();
                g.Dispose(); //释放占用的资源
                System.IO.FileStream temp = null;

                // The watermarked bytes, already in memStream, replace the original file under the
                // same name.
                System.IO.File.Delete(pic);      //删除原图
                //重新覆盖原图位置   

                temp = new System.IO.FileStream(pic, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                if (temp != null)
                {
                    temp.Write(bytes, 0, bytes.Length);
                    temp.Close();
                }

                // The name is unchanged, so callers keep using the same file name.
                return (filePath);
                #endregion
            }
            finally
            {
                // The images may already be disposed on the success path; any error from disposing
                // them again is swallowed.
                try
                {
                    if (copyImage != null) copyImage.Dispose();
                    if (image != null) image.Dispose();
                    if (g != null) g.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// 根据文字生成水印，宽高可修改按照需求
        /// </summary>
        /// <param name="WaterString">水印文字</param>
        /// <param name="PicName">目标图片名称</param>
        /// <returns></returns>
        public string WaterString(string WaterString, string PicName)
        {
            //源图路径（包含所在文件夹及文件名）
            string basePath = System.Configuration.ConfigurationManager.AppSettings["UpLoad"];
            // Unlike WaterPic, the source is read from the folder mapped from UpLoad, not
            // UpLoadShow.
            string PicPath = System.Web.HttpContext.Current.Server.MapPath(basePath) + PicName;

            System.Drawing.Image image = System.Drawing.Image.FromFile(PicPath); //准备水印的图片文件

            // Drawing on a Bitmap copy leaves the loaded image untouched until it is disposed
            // before the delete.
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(image, image.Width, image.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);

            #region  ============水印部分===============
            string water = WaterString; //水印总文字

            float size = 14;                           //水印字体大小
            float X = 0;                               //水印左上角X座标
            float Y = 0;                               //水印左上角Y座标
            // The box is 22 pixels per character on a 14-point font, e.g. 5 characters give 110x22
            // at the top-left corner.
            float width = water.Length * (size + 8);    //每个字的大小   
            float height = size + 8;                    /*绘制水印字体高度*/
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(X, Y, width, height);/*绘制水印矩形区域*/
            System.Drawing.Font font = new System.Drawing.Font("宋体", size);/*绘制水印字体*/
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);/*实例化水印字体画刷*/

            /*下面一行语句目的是清除图片背景色，用一样大小的透明色画刷画一个矩形*/
            using (System.Drawing.Brush clear = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent))
                g.FillRectangle(clear, X, Y, width, height);
            // Text that overflows the rectangle is clipped by DrawString's layout box.
            g.DrawString(water, font, brush, rect);
            font.Dispose();
            brush.Dispose();
            #endregion

            #region  ==========图片生成部分==============
            // The result is saved as JPEG with ".jpg" appended, e.g. "a.png" becomes "a.png.jpg",
            // whatever the source format.
            string fileName = PicPath + ".jpg";
            b.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            g.Dispose();
            b.Dispose();
            // Disposing the source releases the lock that FromFile holds, which DeleteFile below
            // needs.
            image.Dispose();

            DeleteFile(PicPath);
            // The returned name carries the added ".jpg", so callers such as Thumb open the new
            // file.
            return PicName + ".jpg";
            #endregion
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public static bool DeleteFile(string Filepath)
        {
            // Returns false when the path does not exist, rather than throwing.
            if (System.IO.File.Exists(Filepath))
            {
                System.IO.File.Delete(Filepath);
                return true;
            }
            return false;
        }
        #region 图片表单上传方法

        /// <summary>
        /// 文件上传_仅图片文件
        /// </summary>
        /// <param name="upImage">文件上传表单域</param>
        /// <param name="sSavePath">图片保存路径</param>
        /// <param name="PicName">原图片名称</param>
        /// <param name="sThumbExtension">缩略图名称前缀</param>
        /// <param name="intThumbWidth">缩略图宽度</param>
        /// <param name="intThumbHeight">缩略图高度</param>
        /// <returns>字符串数组，第一个为原图名称，第二个为缩略图名称</returns>
        public string[] UpLoadImage(FileUpload upImage, string sSavePath, string PicName, string sThumbExtension, int intThumbWidth, int intThumbHeight)
        {
            string sThumbImageName = ""; //缩略图文件名称（url相对地址）
            string ImagePath = "";
            // Both entries stay null unless the thumbnail succeeds, so callers can test names[0]
            // for null to detect any failure.
            string[] names = new string[2];
            if (upImage.PostedFile != null)
            {
                //原始文件的名称
                System.Web.HttpPostedFile upFile = upImage.PostedFile;
                int length = upFile.ContentLength;             //获得文件长度
                // Same size limit and extension whitelist as SaveUpLoadImage.
                if ((length == 0) || (length > 1048576))
                    return names;
                String extension = System.IO.Path.GetExtension(upFile.FileName).ToLower();
                //检查文件扩展名称是否合法
                if ((extension != ".jpg") && (extension != ".jpeg") && (extension != ".gif") && (extension != ".bmp") && (extension != ".png"))
                    return names;
                byte[] context = new byte[length];
                upFile.InputStream.Read(context, 0, length);
                // The caller's PicName plus the upload's own extension; an existing file with that
                // name is overwritten.
                ImagePath = PicName + extension;
                // This write sits outside the try below, so a failure here throws to the caller
                // instead of returning names.
                System.IO.FileStream fs = new System.IO.FileStream(HttpContext.Current.Server.MapPath(sSavePath + ImagePath), System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fs.Write(context, 0, context.Length);
                fs.Close();

                //try中的代码是进行缩略图制作的
                try
                {
                    using (System.Drawing.Image original = System.Drawing.Image.FromFile(HttpContext.Current.Server.MapPath(sSavePath + ImagePath)))
                    {
                        //原始图片的宽和高
                        int intWidth = original.Width;
                        int intHeight = original.Height;
                        int intStandardHeight = intThumbHeight;
                        // The standard size equals the thumbnail size, so the whole original is
                        // stretched to exactly intThumbWidth x intThumbHeight with no aspect ratio
                        // kept.
                        int intStandardWidth = intThumbWidth;

                        //缩略图名称

                        sThumbImageName = sThumbExtension +  PicName + ".jpg";
                        //缩略图路径
                        String sThumbImagePath = HttpContext.Current.Server.MapPath(sSavePath) + sThumbImageName;
                        using (System.Drawing.Image image = new System.Drawing.Bitmap(intStandardWidth, intStandardHeight))
                        {
                            using (System.Drawing.Graphics gc = System.Drawing.Graphics.FromImage(image))
                            {
                                gc.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                                gc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                // Black fills any area the drawn image does not cover.
                                gc.Clear(System.Drawing.Color.Black);
                                //用原始图片的内容填充标准大小的图片空间，先确定当前要在哪个维度进行填充
                                gc.DrawImage(original,
                                new System.Drawing.Rectangle(0, 0,
                                intStandardWidth, intStandardHeight),
                                new System.Drawing.Rectangle(0, 0, intWidth, intHeight),
                                System.Drawing.GraphicsUnit.Pixel);
                            }
                            using (System.Drawing.Image image1 = new System.Drawing.Bitmap(intThumbWidth, intThumbHeight))
                            {
                                using (System.Drawing.Graphics check = System.Drawing.Graphics.FromImage(image1))
                                {
                                    check.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                                    check.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                    check.Clear(System.Drawing.Color.Black);

                                    // Because the standard and thumbnail sizes are equal, both
                                    // offsets are 0 and this second pass copies the first bitmap
                                    // unchanged.
                                    int i = (intStandardWidth - intThumbWidth) / 2;
                                    int I = (intStandardHeight - intThumbHeight) / 2;

                                    check.DrawImage(image,
                                   new System.Drawing.Rectangle(0, 0, intThumbWidth, intThumbHeight), // 指定已缩小的绘图区域   
                                  i,
                                  I,
                                    intThumbWidth,
                                    intThumbHeight,
                                    System.Drawing.GraphicsUnit.Pixel);
                                    check.Dispose();
                                    image1.Save(sThumbImagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    // Only here are both names filled in, after the thumbnail has
                                    // been saved.
                                    names[0] = ImagePath;
                                    names[1] = sThumbImageName;
                                    return names;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // When the thumbnail fails, the saved original is deleted too, so no
                    // half-finished pair is left behind.
                    System.IO.File.Delete(HttpContext.Current.Server.MapPath(sSavePath + ImagePath));
                    return names;
                }
            }
            return names;//返回一个string类型的序列
        }
        #endregion
    }
}
