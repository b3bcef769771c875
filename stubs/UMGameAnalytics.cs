// Stand-in for the analytics SDK's tool class: it keeps the agent class it is given.
using UnityEngine;

namespace UMGameAnalyticsLibForAndroid
{
    public static class UMGameAnalyticsTool
    {
        public static AndroidJavaClass agent { get; private set; }
        public static void Init(AndroidJavaClass agentClass) => agent = agentClass;
    }
}
