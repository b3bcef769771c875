// Stand-in for EasySDK, the phone's share, feedback and pay bridge: it records and prints what it
// is asked. The pay call answers unpaid unless a test's own call says otherwise.
using System;
using System.Collections.Generic;

public static class EasySDK
{
    /// <summary>What was asked, one line a call.</summary>
    public static readonly List<string> Calls = new List<string>();
    static bool answerPaid;

    public static void CallShare(string text) => Record("share: " + text);
    public static void CallFeedBack() => Record("feedback");

    /// <summary>Asks the store for coins; true when they were paid for.</summary>
    public static bool CallPay(int coins)
    {
        Record($"pay {coins} coins: " + (answerPaid ? "paid" : "unpaid"));
        return answerPaid;
    }

    /// <summary>For tests only: how the pay call answers.</summary>
    public static void AnswerPaidForTests(bool paid) => answerPaid = paid;

    static void Record(string line)
    {
        Calls.Add(line);
        Console.WriteLine("EasySDK " + line);
    }
}
