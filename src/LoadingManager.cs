/*
 * Shows a spinning loading indicator as a single object named "UILoading" and removes it by
 * timeout, by key or on request. ShowLoading reuses a live indicator and resets it, so each call
 * replaces the key and timeout of the last one. Update spins the sprite and closes the indicator
 * once more whole seconds than loadTime have passed since the last init.
 */
using game;
using UnityEngine;

public class LoadingManager : MonoBehaviour
{
    public UISprite loading;
    public UILabel lab_tips;
    private long startTime;
    private int key;
    private long oldTime = System.DateTime.Now.Ticks;
    private int loadTime = 5;
   
    void Start()
    {
    
    }
    /// <summary>
    /// Resets the start time, so calling ShowLoading again extends the display.
    /// </summary>
    private void init(int keys,string tips,int time)
    {
        startTime = System.DateTime.Now.Ticks;
        if(!loading.gameObject.activeSelf)
        {
            loading.gameObject.SetActive(true);
        }
        key = keys;
        if (tips != null)
        {
            lab_tips.text = tips;
        }
        else
        {
            lab_tips.text = "";
        }

		// The default is set again on every call, so a 0 after an earlier 20 goes back to 5
		// seconds.
		loadTime = 5;
        if(time > 0)
        {
            loadTime = time;
        }
    }
    /// <summary>
    /// Only the key from the latest ShowLoading closes the indicator; an older caller's key is
    /// ignored.
    /// </summary>
    public void StopLoadingByKey(int keys)
    {
        if(key == keys)
        {
            StopLoading();
        }
    }
    void Update()
    {
        if (loading.gameObject.activeSelf)
        {
            long curTime = System.DateTime.Now.Ticks;
            int seconds = (int)((curTime - oldTime) / System.TimeSpan.TicksPerSecond);

            if (seconds >= 1)
            {
                seconds = (int)((curTime - startTime) / System.TimeSpan.TicksPerSecond);
                // Strictly greater, so with loadTime 5 the indicator closes on the first check
                // after 6 whole seconds.
                if(seconds > loadTime)
                {
                    StopLoading();
                }
                oldTime = curTime;
            }

            // Spins at 500 degrees per second whatever the frame rate.
            float angle = Time.deltaTime * 500;
            loading.transform.Rotate(Vector3.back * angle, Space.Self);
        }
    }
    /// <summary>
    /// Destroys by name, whatever key is active.
    /// </summary>
    public static void StopLoading()
    {
        GameObject obj = GameObject.Find("UILoading");
        if (obj != null)
        {
            Destroy(obj);
        }
    }
    /// <summary>
    /// time 为0是默认值
    /// </summary>
    public static void ShowLoading(int key,string tips,int time)
    {
        GameObject obj = GameObject.Find("UILoading");
        if (obj == null)
        { 
            obj = Instantiate(Resources.Load("Prefabs/UILoading")) as GameObject;
            obj.name = "UILoading";
            obj.transform.localScale = new Vector3(1, 1, 1);
        }
        obj.GetComponent<LoadingManager>().init(key,tips,time);
    }
}
