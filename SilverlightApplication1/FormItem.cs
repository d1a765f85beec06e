namespace SilverlightApplication1
{
    /// <summary>
    /// One question of a FireForm and the response typed for it.
    /// </summary>
    public class FormItem
    {
        public string Question { get; set; }

        public string Response { get; set; }
    }
}
