// Stand-in for ComponentOne's C1.Silverlight.Imaging: C1Image (an image element), C1Bitmap (a
// bitmap read from an address) and C1GifImage (an animated GIF source). Images keep their address
// and decode nothing.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace C1.Silverlight.Imaging
{
    public class C1Image : FrameworkElement
    {
        public C1Image() { Stretch = Stretch.Uniform; }
        public ImageSource Source { get; set; }
        public Stretch Stretch { get; set; }
    }

    public class C1Bitmap
    {
        private readonly Uri uri;

        public C1Bitmap(Uri uri) { this.uri = uri; }

        /// <summary>A source showing this bitmap (it keeps the bitmap's address).</summary>
        public ImageSource ImageSource { get { return new BitmapImage(uri); } }
    }

    public class C1GifImage : ImageSource
    {
        public Uri UriSource { get; set; }
        public override string ToString() { return UriSource == null ? "" : UriSource.OriginalString; }
    }
}
