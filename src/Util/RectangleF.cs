/*
 * Axis-aligned float rectangle with an X, Y corner, width and height, plus three overlap tests
 * against another rectangle. NotIntersectsWith checks whether the two are fully apart, Contains
 * checks whether the other rectangle's midpoint lies inside this one, and IntersectsWith holds
 * only when neither of those is true.
 */
using System;
using System.Linq;

namespace K9PatrolManage.Util
{
    public class RectangleF
    {

        private float x;

        private float y;

        private float width;

        private float height;

        /// <summary>
        /// 图形左上角x坐标
        /// </summary>
        public float X
        {
            get { return x; }
            set { x = value; }
        }
        /// <summary>
        /// 图形左上角y坐标
        /// </summary>
        public float Y
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// 图形宽度
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// 图形高度
        /// </summary>
        public float Height
        {
            get { return height; }
            set { height = value; }
        }

        public RectangleF(float x, float y, float width, float height)
        {
            // If any argument is negative the constructor returns early and all four fields keep
            // 0.
            if (x < 0 || y < 0 || width < 0 || height < 0)
            {

                return;
            }
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        /// <summary>
        /// x,y为图形中点位置x,y坐标的矩形是否和rect相交
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool IntersectsWith(RectangleF rect)
        {

            // Rectangles whose midpoint falls inside this one yield false: with this at
            // (0,0,10,10), (2,2,4,4) has midpoint (4,4) inside and gives false, while (8,8,4,4)
            // has midpoint (10,10) on the edge, also inside, and gives false.
            return !this.Contains(rect) && !this.NotIntersectsWith(rect);
        }
        /// <summary>
        /// x,y为图形中点位置x,y坐标的矩形是否和rect不相交
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool NotIntersectsWith(RectangleF rect)
        {
            // Strict comparisons mean rectangles that only touch at an edge do not count as apart.
            return X > rect.X + rect.Width || Y > rect.Y + rect.Height || X + this.Width < rect.X || Y + this.Height < rect.Y;
        }
        /// <summary>
        /// x,y为图形中点位置x,y坐标的矩形包含图形rect
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool Contains(RectangleF rect)
        {
            // Inclusive bounds; only the midpoint of rect is tested, so rect may extend well past
            // this one and still be contained.
            return X <= rect.X + rect.width / 2 && Y <= rect.Y + rect.height / 2 && X + width >= rect.X + rect.width / 2 && Y + height >= rect.Y + rect.height / 2;
        }

    }

}
