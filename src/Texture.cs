using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace K9PatrolManage
{
    /// <summary>
    /// Texture 纹理类，提供影像设置
    /// </summary>
    public class Texture 
    {
        /// <summary>
        /// Pixels stored row by row, one packed ARGB int per pixel with alpha in the top byte.
        /// </summary>
        private int[] _data;        //数据
        private int _width = 0;     //宽度
        private int _height = 0;    //高度
        private WriteableBitmap _wb = null;     //图片对象

        /// <summary>
        ///初始化一个新的纹理类<see cref="Texture"/> 实例.
        /// </summary>
        /// <param >名称为<c >width</c> 的 <see cref = "System.Int32" />
        /// 指横坐标</param>
        /// <param>名称为<c >height</c> 的 <see cref = "System.Int32" />
        /// 指纵坐标</param>
        public Texture(int width, int height)
        {
            _width = width;
            _height = height;
            // A new buffer is all zeros, meaning every pixel is transparent black. _wb stays null
            // until GetWriteableBitmap creates it.
            _data = new int[width * height];
        }

        /// <summary>
        ///初始化一个新的纹理类<see cref="Texture"/> 实例.
        /// </summary>
        /// <param >名称为<c >wb</c> 的 <see cref = "System.Windows.Media.Imaging.WriteableBitmap" />
        /// 指图片对象</param>
        public Texture(WriteableBitmap wb)
        {
            //初始化数据成员
            _height = wb.PixelHeight;
            _width = wb.PixelWidth;
            _wb = wb;
            // Uses the bitmap's Pixels array and size, so row * width + col addresses the same
            // pixel in both.
            _data = _wb.Pixels;
        }

        /// <summary>
        /// 获取测绘：宽度.
        /// </summary>
        /// <value>测绘：宽度.</value>
        public int Width { get { return _width; } }

        /// <summary>
        /// 获取测绘：高度.
        /// </summary>
        /// <value>测绘：高度.</value>
        public int Height { get { return _height; } }

        /// <summary>
        /// 获取指定行列处单个像素的整型数值表示数据.
        /// </summary>
        /// <param >名称为<c >row</c> 的 <see cref = "System.Int32" />
        /// 指行</param>
        /// <param>名称为<c >col</c> 的 <see cref = "System.Int32" />
        /// 指列</param>
        /// <returns>指定row行col列处单个像素的整型数值表示数据.</returns>
        public int GetPixel(int row, int col)
        {
            // Index is row * _width + col; with width 100, (2, 5) is element 205. There is no
            // bounds check, so a col past the width reads from the next row.
            return _data[row * _width + col];
        }

        /// <summary>
        /// 获取指定行列处单个像素的颜色值.
        /// </summary>
        /// <param >名称为<c >row</c> 的 <see cref = "System.Int32" />
        /// 指行</param>
        /// <param>名称为<c >col</c> 的 <see cref = "System.Int32" />
        /// 指列</param>
        /// <returns>指定row行col列处的颜色值.</returns>
        public Color GetColor(int row, int col)
        {
            int val = GetPixel(row, col);
            // The & 0xff masks are needed because >> on a negative int (alpha of 128 or more)
            // copies the sign bit into the high bits.
            return Color.FromArgb((byte)((val >> 24) & 0xff), (byte)((val >> 16) & 0xff), (byte)((val >> 8) & 0xff), (byte)((val & 0xff)));
        }

        /// <summary>
        /// 设置指定行列处由指定颜色值表示的像素值.
        /// </summary>
        /// <param >名称为<c >row</c> 的 <see cref = "System.Int32" />
        /// 指行</param>
        /// <param>名称为<c >col</c> 的 <see cref = "System.Int32" />
        /// 指列</param>
        /// <param>名称为<c >red</c> 的 <see cref = "System.Byte" />
        /// 指红色分量</param>
        /// <param>名称为<c >green</c> 的 <see cref = "System.Byte" />
        /// 指绿色分量</param>
        /// <param>名称为<c >blue</c> 的 <see cref = "System.Byte" />
        /// 指蓝色分量</param>
        /// <param>名称为<c >alpha</c> 的 <see cref = "System.Byte" />
        /// 指Alpha分量</param>
        public void SetPixel(int row, int col, byte red, byte green, byte blue, byte alpha)
        {
            // The byte arguments are widened to int before shifting. An alpha of 128 or more gives
            // a negative int, which is the expected packed form.
            _data[row * _width + col] = (alpha << 24) | (red << 16) | (green << 8) | (blue);
        }

        /// <summary>
        /// 设置指定行列处的像素值.
        /// </summary>
        /// <param >名称为<c >row</c> 的 <see cref = "System.Int32" />
        /// 指行</param>
        /// <param>名称为<c >col</c> 的 <see cref = "System.Int32" />
        /// 指列</param>
        /// <param >名称为<c >color</c> 的 <see cref = " System.Windows.Media.Color"/>
        /// 颜色</param>
        public void SetPixel(int row, int col, Color color)
        {
            SetPixel(row, col, color.R, color.G, color.B, color.A);
        }

        /// <summary>
        /// 获取影像bmp对象.
        /// </summary>
        /// <returns>影像bmp对象.</returns>
        public WriteableBitmap GetWriteableBitmap()
        {
            if (_wb == null)
            {
                _wb = new WriteableBitmap(_width, _height);
            }
            // Copies the buffer into the bitmap and invalidates it, so the pixel changes show on
            // the next render. A texture built from a bitmap returns that same bitmap instance.
            _data.CopyTo(_wb.Pixels, 0);
            _wb.Invalidate();
            return _wb;
        }
    }
}
