using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing;


namespace ServiceTool.Core
{
    /// <summary>
    /// Builds images with a mirrored, fading copy of the source. _Reflectivity is on a 0–255 scale
    /// and sets both how tall the copy is and how opaque it is.
    /// </summary>
    public static class ImageEffectsHelper
    {
        public static Image DrawReflection(Image _Image, Color _BackgroundColor, int _Reflectivity)
        {
            // The canvas grows by the given share of the image height. For example, with a height
            // of 100 and reflectivity 51, the new height is 120.
            int _NewHeight = (int)(_Image.Height + (float)(((float)_Image.Height) * ((float)_Reflectivity / 255)));

            Bitmap _Temp = new Bitmap(_Image.Width, _NewHeight, PixelFormat.Format24bppRgb);
            _Temp.SetResolution(_Image.HorizontalResolution, _Image.VerticalResolution);

            using (Graphics _Graphics = Graphics.FromImage(_Temp))
            {
                _Graphics.Clear(_BackgroundColor);
                _Graphics.DrawImage(_Image, new Point(0, 0));    // Image in the New Height is now in the top portion of the Bitmap

                // Set the InterpolationMode
                _Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Create Source and Destination Rectangles
                Rectangle _SrcRect = new Rectangle(0, _Image.Size.Height, _Image.Size.Width, _Image.Size.Height);
                // Integer division truncates the result. A reflectivity of 0 gives a height of 0,
                // and then only the original image is returned.
                int Reflectheight = (_Image.Height * _Reflectivity / 255);
                if (Reflectheight <= 0)
                    return _Temp;

                Image _Reflection = new Bitmap(_Image.Width, Reflectheight);     // New Image the size of the reflection

                using (Graphics _GraphicsReflection = Graphics.FromImage(_Reflection))
                {
                    // Copies the bottom strip of the source, as tall as the reflection, into the
                    // reflection image.
                    _GraphicsReflection.DrawImage(_Image, new Rectangle(0, 0, _Reflection.Width, _Reflection.Height),
                          0, _Image.Height - _Reflection.Height, _Reflection.Width, _Reflection.Height, GraphicsUnit.Pixel);
                }

                // Turns the strip upside down so that it mirrors the image edge next to it.
                _Reflection.RotateFlip(RotateFlipType.Rotate180FlipX);

                // Placed directly below the original image, starting at y = the image height.
                Rectangle _DestRect = new Rectangle(_SrcRect.X, _SrcRect.Y, _SrcRect.Width,
                    _SrcRect.Height * _Reflectivity / 255);

                // Draw the reflection below the original image
                _Graphics.DrawImage(_Reflection, _DestRect);

                // Fill the area of the rectangle with the Gradient Brush
                LinearGradientBrush _Gradient = new LinearGradientBrush(_DestRect,
                    Color.FromArgb(255 - _Reflectivity, _BackgroundColor), _BackgroundColor, 90, false);
                _Graphics.FillRectangle(_Gradient, _DestRect);
               
            }

            return _Temp;
        }

        /// <summary>
        /// Same as DrawReflection, except the original image is not drawn. The reflection sits at
        /// the top of a canvas of the same size, and the area below stays the background colour.
        /// </summary>
        public static Image DrawOnlyReflection(Image _Image, Color _BackgroundColor, int _Reflectivity)
        {
            int _NewHeight = (int)(_Image.Height + (float)(((float)_Image.Height) * ((float)_Reflectivity / 255)));

            Bitmap _Temp = new Bitmap(_Image.Width, _NewHeight, PixelFormat.Format24bppRgb);
            _Temp.SetResolution(_Image.HorizontalResolution, _Image.VerticalResolution);

            using (Graphics _Graphics = Graphics.FromImage(_Temp))
            {
                _Graphics.Clear(_BackgroundColor);

                // Set the InterpolationMode
                _Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Create Source and Destination Rectangles
                Rectangle _SrcRect = new Rectangle(0, _Image.Size.Height, _Image.Size.Width, _Image.Size.Height);
                int Reflectheight = (_Image.Height * _Reflectivity / 255);
                if (Reflectheight <= 0)
                    return _Temp;

                Image _Reflection = new Bitmap(_Image.Width, Reflectheight);     // New Image the size of the reflection

                using (Graphics _GraphicsReflection = Graphics.FromImage(_Reflection))
                {
                    _GraphicsReflection.DrawImage(_Image, new Rectangle(0, 0, _Reflection.Width, _Reflection.Height),
                          0, _Image.Height - _Reflection.Height, _Reflection.Width, _Reflection.Height, GraphicsUnit.Pixel);
                }

                _Reflection.RotateFlip(RotateFlipType.Rotate180FlipX);

                Rectangle _DestRect = new Rectangle(0, 0, _SrcRect.Width,
                    Reflectheight);

                // Draw the reflection in the top portion
                _Graphics.DrawImage(_Reflection, _DestRect);

                // Fill the area of the rectangle with the Gradient Brush
                LinearGradientBrush _Gradient = new LinearGradientBrush(_DestRect,
                    Color.FromArgb(255 - _Reflectivity, _BackgroundColor), _BackgroundColor, 90, false);
                _Graphics.FillRectangle(_Gradient, _DestRect);

            }

            return _Temp;
        }
    }
}
