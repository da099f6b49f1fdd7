/*
 * Adapts a five-argument callback to IProgress<double>: the constructor captures three strings and
 * a flag, and each Report call passes them unchanged together with the reported value as a whole
 * percentage.
 */
using System;

public class ActionProgress : IProgress<double>
{
    public ActionProgress(Action<string, string, string, bool, int> callback, string firstText, string secondText, bool flag, string thirdText = "")
    {
        this.callback = callback;
        this.firstText = firstText;
        this.secondText = secondText;
        this.flag = flag;
        this.thirdText = thirdText;
    }
    
    public void Report(double value)
    {
        int percent = (int)value;
        // A value of exactly 100 is passed on as -1, while 99.9 truncates to 99 and is passed as
        // is.
        if (percent == 100)
        {
            percent = -1;
        }

        callback(firstText, secondText, thirdText, flag, percent);
    }

    private readonly string firstText;
    private readonly string secondText;
    private readonly string thirdText;
    private readonly Action<string, string, string, bool, int> callback;
    private readonly bool flag;
}
