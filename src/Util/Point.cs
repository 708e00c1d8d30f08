namespace K9PatrolManage.Util
{
    /// <summary>
    /// 点类
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Plain planar coordinate pair. Both values default to 0, and setters accept any float
        /// unchecked.
        /// </summary>
        private float x;

        /// <summary>
        /// X坐标
        /// </summary>
        public float X
        {
            get { return x; }
            set { x = value; }
        }
        private float y;

        /// <summary>
        /// Y坐标
        /// </summary>
        public float Y
        {
            get { return y; }
            set { y = value; }
        }

    }
}
