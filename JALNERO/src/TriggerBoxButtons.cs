namespace JALNERO
{
    public enum TriggerBoxButtons
    {
        AbortRetryIgnore,
        OK,
        OKCancel,
        RetryCancel,
        YesNo,
        YesNoCancel,
        YesNoLater
    }
}
