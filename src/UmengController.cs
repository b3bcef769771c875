/*
 * Static bridge from C# to a Java analytics agent class through Unity's Android interop, plus a
 * ShowFeedback call on the current activity. InitUmeng sets the channel, calls init and then
 * starts the level "Game"; the lifecycle methods forward to the agent with the activity as
 * context.
 */
using UnityEngine;
using UMGameAnalyticsLibForAndroid;


public class UmengController  {
	public static string channel=null;
	public static void InitUmeng(string appkey){
		
		channel="suishenwan";
		UMGameAgentInit();
		Agent.CallStatic("startLevel", "Game");
	}
	public static void UmengFeedBack(){
		// The using blocks release the temporary Java references after the call.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			jo.Call("ShowFeedback");
		}
	}
	//获取静态的class
	protected static AndroidJavaClass Agent { 
		get {
			return SingletonHolder.instance_mobclick;
		}
	}
	
	//获取静态的Context
	protected static AndroidJavaObject Context { 
		get {
			return SingletonHolder.instance_context;
		}
	}

	public static void UMGameAgentInit()
	{
		Agent.CallStatic ("init", Context);
	}
	
	public static void onResume()
	{		
		Agent.CallStatic ("onResume", Context);
	}
	public static void onResume( string appkey,  string channelId){
		Agent.CallStatic ("onResume", Context, appkey, channelId);
	}
	public static void onPause()
	{
		Agent.CallStatic ("onPause", Context);
	}
	public static void onKillProcess()
	{
		Agent.CallStatic ("onKillProcess", Context);		
	}
	/// <summary>
	/// Its static constructor runs on the first read of Agent or Context, so the Java class and
	/// activity are fetched once and then reused.
	/// </summary>
	private static class SingletonHolder {
		public static AndroidJavaClass instance_mobclick;
		public static AndroidJavaObject instance_context;
		static SingletonHolder ()
		{
			instance_mobclick = new AndroidJavaClass("com.umeng.analytics.game.UMGameAgent");
			UMGameAnalyticsTool.Init (instance_mobclick);
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				instance_context = jc.GetStatic<AndroidJavaObject>("currentActivity");
			}
			
		}
	}
}
