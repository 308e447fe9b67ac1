/*
 * Watches the frame rate in real time and shrinks the screen resolution each time a measuring
 * window averages at or below a threshold. Start opens the first window. Update closes each window
 * after MeasureDelaySeconds, works out frames per second, may call FixResolution, and then opens
 * the next window. FixResolution lowers width and height by a fixed percentage and saves the new
 * size to player prefs. MaxFixesCount goes down by one with each shrink, and once it reaches zero
 * Update stops measuring.
 */
using System.Linq;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using UnityEngine;

namespace DRARITEC.ElreVex
{
    public class ResolutionOptimizer : MonoBehaviour
    {

	    public float MeasureDelaySeconds = 2;
	    public float FpsLowBound = 10;
	    public float MaxFixesCount = 5;
	    public float ResolutionReductionPercentage = 10;
	    public int ScreenRefreshRate = 30;
	    
	    private float _lastMeasureTime;
	    private float _nextMeasureTime;
	    private int _lastMeasureFrame;
	    
	    private void Start()
	    {
		    _lastMeasureFrame = Time.frameCount;
		    _lastMeasureTime = Time.realtimeSinceStartup; 
		    // The first check waits one full delay, so frames from scene startup count toward the
		    // first average.
		    _nextMeasureTime = Time.realtimeSinceStartup + MeasureDelaySeconds;
		    Debug.Log("[ResolutionOptimizer] Start");

		    if (Screen.resolutions.Length > 0)
		    {
			    var str = Screen.resolutions.Select(x => x.ToString()).Aggregate((current, next) => current+"\n"+next);
			    Debug.Log("[ResolutionOptimizer] There some preset resolutions: \n" + str);
		    }
	    }
	    
	    private void Update()
	    {
		    if (MaxFixesCount <=0)
		    	return;
		    
		    if (Time.realtimeSinceStartup >= _nextMeasureTime)
		    {
			    // Frame count divided by real elapsed seconds. For example, 18 frames in 2.0 s
			    // gives 9 fps, which is at or below the default bound of 10, so the resolution
			    // shrinks.
			    var fps = Mathf.RoundToInt((Time.frameCount - _lastMeasureFrame)/(Time.realtimeSinceStartup - _lastMeasureTime));
			    Debug.Log($"[ResolutionOptimizer] Measured аverage fps: {fps} in last {Time.realtimeSinceStartup - _lastMeasureTime} seconds");
			    if (fps <= FpsLowBound)
			    {
				    FixResolution();
			    }
			    
			    // The window is reset whether or not a fix happened, so each average covers only
			    // the frames since the last check.
			    _lastMeasureFrame = Time.frameCount;
			    _lastMeasureTime = Time.realtimeSinceStartup;
			    _nextMeasureTime = Time.realtimeSinceStartup + MeasureDelaySeconds;
		    }
	    }
	    
	    private void FixResolution()
	    {
		    // Dividing the percentage by 100f keeps the factor a float. With the defaults, 1920 ×
		    // 0.9 gives 1728 and 1080 × 0.9 gives 972.
		    var width = Mathf.RoundToInt(Screen.currentResolution.width * (1 - ResolutionReductionPercentage/100f));
		    var height = Mathf.RoundToInt(Screen.currentResolution.height * (1 - ResolutionReductionPercentage/100f));
		    Screen.SetResolution(width, height, true, ScreenRefreshRate);
		    // The log prints the count as it will be after the decrement on the next line.
		    Debug.Log($"[ResolutionOptimizer] Resolution optimized to {width} x {height}. Remaining attempts: {MaxFixesCount-1f}");
		    MaxFixesCount -= 1;
		    PlayerPrefsKeys.PlayerPrefs.SetInt(PlayerPrefKey.ScreenResolutionWidth, width);
		    PlayerPrefsKeys.PlayerPrefs.SetInt(PlayerPrefKey.ScreenResolutionHeight, height );
		    Debug.Log($"[ResolutionOptimizer] Save resolution: W {width} and H {height}");
	    }
    }
}
