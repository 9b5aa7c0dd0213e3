/*
 * Bundles an image, its caption text and a DataRow into one mutable record whose public fields are
 * set by the three-argument constructor or assigned later.
 */
namespace FloraScreensaver
{
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Media;
    using System.Resources;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using FloraScreensaver.Properties;
    
    
    /// <summary>
    /// Generic image with caption.
    /// </summary>
    public class ImageWithCaption
    {
        public System.Drawing.Image Image;
        /// <summary>
        /// Defaults to empty, so the parameterless constructor gives a non-null caption.
        /// </summary>
        public string Caption = "";
        public DataRow dr;

        public ImageWithCaption(Image img, string caption, DataRow idr)
        {
            this.Image = img;
            this.Caption = caption;
            this.dr = idr;
        }

        /// <summary>
        /// Leaves Image and dr null until assigned.
        /// </summary>
        public ImageWithCaption()
        {
        }
    }
}
