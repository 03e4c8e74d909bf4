// Stand-in of the ad service: it shows no ad and prints the request.
using System;

public class AdsManagerCustom
{
	public static AdsManagerCustom instance = new AdsManagerCustom();

	public void onGamePaused() => Console.WriteLine("ad request: onGamePaused");

	public void GamePlayButton() => Console.WriteLine("ad request: GamePlayButton");
}
