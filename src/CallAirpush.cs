/*
 * Runs an endless ad loop through AirScript, chaining steps with Invoke timers: Start shows a top
 * banner and caches a smart wall ad, which is shown two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

public class CallAirpush : MonoBehaviour
{
	// Java API class
	private IntPtr JavaClass;

	private int  BtnMyAppWall;
	private int  BtnMyIcon;	
	private int  BtnBannerAd;	
	private IntPtr obj_Activity;	

	void Start() 
	{			
		AirScript.startAirBannerAdTop();
		CacheSmart();
	}	
	IEnumerator DoWWW()
	{		
		WWW hs_post = new WWW("http://www.quiz-scores.example/ruleta.php?user=player01");
		yield return hs_post;
		print(hs_post.text);
	}
	private void CacheSmart() {		
		AirScript.cacheAirSmartWallAd();
		Invoke ("SmartW", 2);
	}
	
	private void SmartW() {		
		AirScript.showCachedAirSmartWallAd();
		// One full loop takes about 122 seconds: 2 to the wall ad, 60 to the banner, 60 back to
		// caching.
		Invoke ("Banner", 60);
	}
	
	private void Banner() {		
		AirScript.startAirBannerAdTop();
		Invoke ("CacheSmart", 60);
	}
}
