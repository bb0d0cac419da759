/// <summary>
/// Holds the game's fixed settings: race rewards by finishing position, energy and ad pacing,
/// achievement step targets, app identifiers, store and install links, ad unit and SDK keys, and
/// leaderboard keys. Scalars are const and baked into each use, so changing one needs a rebuild.
/// The two reward arrays are static fields, so their elements can be changed at run time.
/// </summary>
public class GameConfig
{
    /// <summary>
    /// Four entries in position order: first place 50 coins down to fourth place 10. An index of 4
    /// or more throws IndexOutOfRangeException.
    /// </summary>
    public static int[] RacePositionCoinEarnings = { 50, 30, 20, 10 };
    /// <summary>
    /// Same length and order as the coin array; fourth place gets -1, lowering the trophy total.
    /// </summary>
    public static int[] RacePositionTrophyEarnings = { 7, 5, 3, -1 };

    public const int RACE_FREQUENCY_FOR_ADS = 2;
    /// <summary>
    /// 10800 seconds is 3 × 3600, so one energy unit refills in three hours.
    /// </summary>
    public const int EnergyRefillDuration = 10800; // 3 hours

    /// <summary>
    /// Upper bound for energy; refills past this value have nothing to add.
    /// </summary>
    public const int MaxEnergy = 5;

    /// <summary>
    /// Being const false, any branch on it is fixed for the build.
    /// </summary>
    public const bool isVootLogoEnable = false;


    public const string VungleAppId = "YOUR_VUNGLE_APP_ID";

    public const string VungleAndroidAppId = "YOUR_VUNGLE_ANDROID_APP_ID";
    public const string VungleIOSAppId = "YOUR_VUNGLE_IOS_APP_ID";

    public const string AdColonyAppId = "YOUR_ADCOLONY_APP_ID";
    public const string AdColonyZoneId = "YOUR_ADCOLONY_ZONE_ID";
    public const string AdColonyAPIKey = "YOUR_ADCOLONY_API_KEY";

    public const bool isPremium = false;

    public const string GG_MYSTRY_BOX_UNIT_ID = "unit-2712";
    public const string GG_POWER_UP_UNIT_ID = "unit-2711";
    public const string GG_TK2D_INGAME_ATLAS0_UNIT_ID = "unit-2718";
    public const string GG_TK2D_ATLAS0_UNIT_ID = "unit-2719";
    public const string GG_MAIN_MENU_FLOT_ID = "float-2140";
    public const string GG_MISSION_DONE_FLOT_ID = "float-2144";

    public const string AchievementsDebutanteId = "YOUR_ACHIEVEMENT_DEBUTANTE_ID";
    public const string AchievementsBoostId = "YOUR_ACHIEVEMENT_BOOST_ID";
    public const string AchievementsRacerId = "YOUR_ACHIEVEMENT_RACER_ID";
    public const string AchievementsSpenderId = "YOUR_ACHIEVEMENT_SPENDER_ID";
    public const string AchievementsCenturionId = "YOUR_ACHIEVEMENT_CENTURION_ID";

    /// <summary>
    /// Step targets for the matching achievement IDs above; Debutante completes after a single
    /// step.
    /// </summary>
    public const int AchievementsDebutanteSteps = 1;
    public const int AchievementsBoostSteps = 50;
    public const int AchievementsRacerSteps = 100;
    public const int AchievementsSpenderSteps = 2000;
    public const int AchievementsCenturionSteps = 100;

    public const string BundleIdentifier = "com.evvotia.beltarix.mpbikerace";
    /// <summary>
    /// Stored as a float, so 1.3f is not exactly 1.3.
    /// </summary>
    public const float MIGRATION_VERSION = 1.3f;

    public const string InAppKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
    public const string GCMSenderId = "YOUR_GCM_SENDER_ID";
    public const string AmplitudeApiKey = "YOUR_AMPLITUDE_API_KEY";
    public const string BundleVersion = "1.0";
    /// <summary>
    /// Integer build code kept alongside the string BundleVersion.
    /// </summary>
    public const int BundleVersionCode = 1008;
    public const string FlurryApiKey = "YOUR_FLURRY_API_KEY";

    /// <summary>
    /// In the referrer, %3D encodes '=' and %26 encodes '&amp;', so utm_source and utm_medium
    /// travel as one parameter value.
    /// </summary>
    public const string CB_CBRaceGame_URL = "https://play.google.com/store/apps/details?id=com.zenlalio.beltarix.cbrace&referrer=utm_source%3Dmprace%26utm_medium%3Dbubble";
    public const string CB_MathsVsAliensGame_URL = "https://play.google.com/store/apps/details?id=com.zenlalio.beltarix.cbmath&referrer=utm_source%3Dcbrace%26utm_medium%3Dbubble";
    public const string CB_MathsVsAliensFromNativeAdGame_URL = "https://play.google.com/store/apps/details?id=com.zenlalio.beltarix.cbmath&referrer=utm_source%3Dcbracenative%26utm_medium%3Dbubble";
    public const string CB_ToyGame_URL = "https://play.google.com/store/apps/details?id=com.zenlalio.beltarix.cbtoy&referrer=utm_source%3Dcbrace%26utm_medium%3Dbubble";

    public const string CB_Math_BundleIdentifier = "com.zenlalio.beltarix.cbmath";

    /// <summary>
    /// Checked by FreeCoinVootAdPopupScript to decide between the link and the download screen.
    /// </summary>
    public const string Voot_BundleIdentifier = "com.tv.v18.viola";
    /// <summary>
    /// Opened in the external browser by DownloadButtonTap.
    /// </summary>
    public const string VOOT_INSTALL_URL = "https://app.appsflyer.com/com.tv.v18.viola?pid=beltarix&c=mprace";
    /// <summary>
    /// Shown in a web view by OpenVootVideoURL.
    /// </summary>
    public const string VOOT_VIDEO_URL = "http://bit.ly/mpraceandroid";

    public const string FacebookAppId = "YOUR_FACEBOOK_APP_ID";
    public const string JuneAPIApplicationId = "mpbike";
    public const string JuneAPIApplicationVersion = "1";
    /// <summary>
    /// Coins paid per spin; separate from the popup's own 100-coin reward.
    /// </summary>
    public const int CoinsForSpin = 100;
    /// <summary>
    /// Coins per rewarded video ad, half of CoinsForSpin.
    /// </summary>
    public const int CoinsForVideoAd = 50;
    public const string VenesioPartnerId = "YOUR_VENESIO_PARTNER_ID";
    public const string VenesioAdUnitId = "YOUR_VENESIO_AD_UNIT_ID";

    public const string InMobiAcccId = "YOUR_INMOBI_ACCOUNT_ID";
    public const string InMobiInterstitialId = "YOUR_INMOBI_INTERSTITIAL_ID";
    public const string InMobiVideoId = "YOUR_INMOBI_VIDEO_ID";

    public const string PokktApplicationId = "YOUR_POKKT_APPLICATION_ID";
    public const string PokktSecurityKey = "YOUR_POKKT_SECURITY_KEY";


    public const string AppNextPlacementId = "YOUR_APPNEXT_PLACEMENT_ID";
    public const string AppNextInterstitialPlacementId = "YOUR_APPNEXT_INTERSTITIAL_PLACEMENT_ID";

    public const string ZaprAdId = "YOUR_ZAPR_AD_ID";
    public const string ZaprIntersititialAdId = "YOUR_ZAPR_INTERSTITIAL_AD_ID";

    public const string SUPER_SONIC_APP_KEY = "YOUR_SUPERSONIC_APP_KEY";
    public const string SUPER_SONIC_PLACEMENT = "DefaultRewardedVideo";
    public const string SUPER_SONIC_INTERSTITIAL_PLACEMENT = "DefaultInterstitial";

    public const string UnityAdId = "YOUR_UNITY_ADS_GAME_ID";
    public const string UnityAdZoneId = "rewardedVideo";

    //Ads id
    public const string DFP_HOUSE_AD_UNIT_ID_START = "/YOUR_DFP_NETWORK_CODE/MP-Race_Android_Inter_Start_HouseAd";
    public const string DFP_AD_UNIT_ID_GAME = "/YOUR_DFP_NETWORK_CODE/MP-Race_Android_Inter_Game_HouseAd";
    public const string DFP_HOUSE_AD_UNIT_ID_ON_BUBBLE_TAP = "/YOUR_DFP_NETWORK_CODE/MP-Race_Android_Inter_HouseAd";

    /// <summary>
    /// The {0} slot is filled through string.Format with an account identifier; the query asks for
    /// a 100×100 square image.
    /// </summary>
    public const string FB_AVATAR_URL_FORMAT = "https://graph.facebook.com/{0}/picture?type=square&width=100&height=100";

    /// <summary>
    /// Nested so the keys read as GameConfig.AdditionalData; the section key pairs with one of the
    /// item keys below.
    /// </summary>
    public class AdditionalData
    {
        public const string Section_Leaderboard = "leaderboard";

        public const string Leaderboard_Item_Daily = "daily";
        public const string Leaderboard_Item_AllTime = "alltime";
        public const string Leaderboard_Item_Weekly = "weekly";
        public const string Leaderboard_Item_Friends = "friends";
    }

    public const string ONESIGNAL_APPID = "YOUR_ONESIGNAL_APP_ID";
    public const string ONESIGNAL_GCMID = "YOUR_GCM_SENDER_ID";

}
