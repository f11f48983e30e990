namespace TDPC
{
    /// <summary>
    /// The unit an ETA is shown in; its first letter is the unit's short name.
    /// </summary>
    public enum TimeValue { Seconds, Minutes, Hours, Days, Months, Years }
}
