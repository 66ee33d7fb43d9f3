/*
 * Bridges Unity C# to Java methods on the current Android activity for exit, billing and login.
 * Each method looks up UnityPlayer.currentActivity through JNI, then posts a runnable to the
 * Android UI thread. That runnable calls a named method on the activity and passes the arguments
 * through unchanged. The call is asynchronous: each method returns before the Java side runs, and
 * no result comes back to C#. The class keeps no state besides its lazily created singleton.
 */
using UnityEngine;

public class PublicSDKAndroid
{
    /// <summary>
    /// Created on the first access of Instance. It is not a MonoBehaviour, so it needs no scene
    /// object.
    /// </summary>
    static PublicSDKAndroid _instance = null;


    /// <summary>
    /// 单例
    /// </summary>
    public static PublicSDKAndroid Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PublicSDKAndroid();
            }
            return _instance;
        }
    }

    public void ExitWithUI()
    {
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joJavaObject = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");
        // The Java call runs on the UI thread, and the activity must define an exit method that
        // takes no arguments.
        joJavaObject.Call("runOnUiThread", new AndroidJavaRunnable(()=>{
             joJavaObject.Call("exit");
        }
        ));
    }


    /// <summary>
    /// 计费
    /// </summary>
    public void doBilling(int BillingIndex, string runtimeScript)
    {
        //获得主activity
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joJavaObject = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");

       
        // Both arguments are boxed into an object array, and JNI matches them against a Java
        // method that takes an int and a String.
        joJavaObject.Call("runOnUiThread", new AndroidJavaRunnable(()=>
            {
                joJavaObject.Call("doBillingPublicSDK", new object[] { BillingIndex, runtimeScript });
             }
            ));

    }

    public void doBilling_YD(int BillingIndex, string runtimeScript)
    {
        //获得主activity
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joJavaObject = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");


        // Works the same way as doBilling; the variants differ only in the Java method name they
        // call.
        joJavaObject.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            joJavaObject.Call("doBilling_YD", new object[] { BillingIndex, runtimeScript });
        }
            ));

    }

    public void doBilling_DX(int BillingIndex, string runtimeScript)
    {
        //获得主activity
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joJavaObject = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");


        joJavaObject.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            joJavaObject.Call("doBilling_DX", new object[] { BillingIndex, runtimeScript });
        }
            ));

    }

    public void doBilling_LT(int BillingIndex, string runtimeScript)
    {
        //获得主activity
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joJavaObject = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");


        joJavaObject.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            joJavaObject.Call("doBilling_LT", new object[] { BillingIndex, runtimeScript });
        }
            ));

    }

    public void doBilling_YF(int BillingIndex, string runtimeScript)
    {
        //获得主activity
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joJavaObject = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");


        joJavaObject.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            joJavaObject.Call("doBilling_YF", new object[] { BillingIndex, runtimeScript });
        }
            ));

    }


    /// <summary>
    /// 登陆
    /// </summary>
    public void Login(string className, string runtimeScript)
    {
        // The activity is fetched again on each call rather than cached.
        AndroidJavaClass jcActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject joJavaObject = jcActivity.GetStatic<AndroidJavaObject>("currentActivity");
        joJavaObject.Call("runOnUiThread", new AndroidJavaRunnable(()=>{
            // className is forwarded as plain data; nothing on the C# side resolves or checks it.
            joJavaObject.Call("loginPublicSDK", new object[] { className, runtimeScript });
        }
            ));
    }
}
