/*
 * Static AdMob ad unit identifiers, one banner id and one interstitial id each for Android, iOS
 * and Windows Phone 8. They are mutable static fields, not constants.
 */
using UnityEngine;

public static class Constants
{



    //ADMOB
    public static string Admob_Banner_Android_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_ANDROID";
    public static string Admob_Intersitial_Android_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_ANDROID";
    public static string Admob_Banner_iOS_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_IOS";
    public static string Admob_Intersitial_iOS_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_IOS";
    public static string Admob_Banner_WP8_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_WP8";
    public static string Admob_Intersitial_WP8_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_WP8";

}
