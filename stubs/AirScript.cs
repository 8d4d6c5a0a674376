// Stand-in for the AirScript ad plugin (an ad service, not rebuilt): it fetches no ad and only
// prints what it would show.
using System;

public static class AirScript {
	public static void startAirBannerAdTop () {
		Console.WriteLine("Anuncio: banner arriba");
	}
	public static void cacheAirSmartWallAd () {
		Console.WriteLine("Anuncio: muro guardado");
	}
	public static void showCachedAirSmartWallAd () {
		Console.WriteLine("Anuncio: muro mostrado");
	}
}
