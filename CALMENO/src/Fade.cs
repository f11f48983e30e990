namespace CALMENO
{
    /// <summary>
    /// The picture viewer's fade direction.
    /// </summary>
    public enum Fade
    {
        In,
        Out
    }
}
