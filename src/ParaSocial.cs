/*
 * Holds the game's shared settings and running state as public static fields on one class, so any
 * code reads and writes the same values without needing an instance. Upper-case string fields such
 * as the TAG_ names and TIME_COUNT_NOW hold key names, while lower-case fields like highScore,
 * timeCountNow and the gift flags hold live values that start from the defaults shown. Every field
 * here is mutable, and nothing checks ranges or order of use.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParaSocial
{	
	/// <summary>
	/// These are static fields rather than const, so any code can reassign a key name at run time.
	/// </summary>
	public static string TAG_HIGH_SCORE = "highScore";
	public static string TAG_RANK_CURR_PLAYER = "rankCurrPlayer";
	//Link app
	public static string LINK_ANDROID = " Download Android: https://play.google.com/store/apps/details?id=com.example.spacegame";
	public static string LINK_IOS =  " Download IOS: https://itunes.apple.com/us/app/id0000000000";
	public static string URLIMAGE = "http://images.example/share.png";
	public static string LINK_CAPTION = "FANTASTIC GAME";
	public static string LINK_DESCRIPTION = "Sky Invaders Reloaded is now on Google Play";
	public static int MAXI_ITEM = 10;
	public static string IS_REMOVE_ADS = "isRemoveAds";
	
	public static string TAG_NAME_PLAYER = "namePlayer";
	public static string URL1FB = "https://graph.facebook.com/";
	public static string URL2FB = "/picture?type=large";
	public static string TAG_ID_FB = "idfacebook";
	public static string TAG_COUNT_SHOW_INTER = "countInter";
	public static string id_fb = string.Empty;
	public static string name_player = "Sky Invaders Reloaded";
	public static string URL_SAVE_IMG = "/AvatarMe";
	
	//SortLeaderBoard
	public static int highScore = 10101;
	public static int rankCurrPlayer = 0;
	/// <summary>
	/// rankNow starts at 99 while rankCurrPlayer and rankTmp start at 0.
	/// </summary>
	public static int rankNow = 99;
	public static int rankTmp = 0;
	public static bool checkLeaderBoardSpecial = false;
	
	// Spin Gift Config
	public static string TIME_COUNT_NOW = "timeCountNow";
	public static string GIFT_NUMBER_OF_TIME = "giftNumberOfTime";
	public static string SEND_GIFT = "sendGift";
	public static string PROCESS_COUNT_TIME = "processCountTime";
	/// <summary>
	/// Six entries, so valid indexes run from 0 to 5.
	/// </summary>
	public static int[] TIME_GIFT = { 120, 180, 180, 120, 300, 300 };
	public static int TIME_SPIN = 600;
	/// <summary>
	/// TIME_UPGRADE and COST_CRYSTAL_SKIP both hold eight entries with zeros at indexes 0 and 1, so
	/// one shared index from 0 to 7 is in range for both; index 3, for example, gives 300 and 5.
	/// </summary>
	public static int[] TIME_UPGRADE = { 0,0,180,300,300,420,420,600 };
	public static int[] COST_CRYSTAL_SKIP = { 0,0,3,5,5,8,8,10 };
	public static int NUMBER_GIFT = 5;

	/// <summary>
	/// All counters and flags below start from these values at load and keep whatever was last
	/// written to them.
	/// </summary>
	public static float timeCountNow = 0;
	public static int giftNumberOfTime = 0;
	public static float timeCountNowSpin = 0;
	public static float timeCountUpgrade = 0;
	

	public static bool sendGift = false;
	public static bool hasReceiveGift = false;
	public static bool processCountTime = true;
	public static bool processCountTimeSpin = true;
	public static bool sendGiftSpin = false;
	public static bool hasReceiveGiftSpin = false;

	// For Remove ads
	public static bool isRemoveAds = false;
	
	// For Ad interstitial 
	public static int numberCountShowInter  = 0;

	// For notification
	public static int timeNotification = 18000;
	
	
	
}
