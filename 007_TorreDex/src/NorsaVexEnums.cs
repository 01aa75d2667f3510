/*
 * Plain enums for date intervals, time units, and message-box buttons, icons and default button.
 * Nothing in this file converts between them, so each member keeps only its declared value.
 */
namespace TorreDex
{
    //1. 時間的枚舉
    public enum NorsaVexDateTimeInterval
    {
        Year,
        Month,
        Day,
        Hour,
        Minute,
        Second
    }
    public enum NorsaVexTimeType
    {
        Milliseconds,
        Seconds,
        Minutes,
        Hours
    }
    public enum NorsaVexMessageBoxButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }
    public enum NorsaVexMessageBoxIcon
    {
        None,
        Error,
        Warning,
        Information,
        Question
    }
    public enum NorsaVexMessageBoxDefaultButton
    {
        /// <summary>
        /// Default-button values start at 1, so each number is the button's position. The other
        /// enums keep the implicit zero-based values.
        /// </summary>
        Button1 = 1,
        Button2 = 2,
        Button3 = 3
    }
}
