// Stand-in for the Android ad plug-in class com.example.googleplayplugin.playads, reached through
// AndroidJavaObject: a requested interstitial is loaded at once, and showing it uses it up.
using System;

namespace com.example.googleplayplugin
{
	public class playads
	{
		bool loaded;

		public void playintads(string unitId)
		{
			loaded = true;
			Console.WriteLine("interstitial requested for " + unitId);
		}

		public bool isInterstitialLoaded() { return loaded; }

		public void displayInterstitial()
		{
			loaded = false;
			Console.WriteLine("interstitial shown");
		}
	}
}
