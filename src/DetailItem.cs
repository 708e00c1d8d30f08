namespace K9PatrolManage
{
    /// <summary>
    /// A row of the query result summary (ResultSummarylist): the feature's attributes as text and
    /// the caption of its exclude/include link (排除 or 加入).
    /// </summary>
    public class DetailItem
    {
        public string Details { get; set; }

        public string link { get; set; }
    }

    /// <summary>
    /// Declared by ResultSummarylist (a list it keeps and never fills); it holds nothing.
    /// </summary>
    public class DataItem
    {
    }
}
