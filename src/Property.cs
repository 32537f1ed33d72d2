/*
 * Static app settings. Field initializers set development defaults, then the static constructor
 * marks the build as release, and init replaces the save version, debug flags and API address with
 * release values.
 */
using UnityEngine;

public static class Property
{
    //====================
    //í‚É•ÏX‚³‚ê‚éƒNƒ‰ƒX
    //====================
    //#########################
	//•K‚¸ŠJ”­’†‚É•ÏX‚·‚é‚±‚Æ
    //#########################
    public static string BundleIdentifier      = "com.example.game";                        //ƒoƒ“ƒhƒ‹ID
    public static string DEVELOPMENT_API_URL   = "http://stg.api.game.example/";            //ŠJ”­ŠÂ‹«
    public static string PRODUCTION_API_URL    = "http://api.game.example/";                //–{”Ì‰pŠÂ‹«
    public static string SAVE_VERSION          = "10011";                              //ı¼°ÌßÊï¿½Ëİ’l

    //ƒfƒoƒbƒO‰æ–Êƒ{ƒ^ƒ“ |OBN|
    public static bool   debugLog              = true;                                //ƒfƒoƒbƒOƒ‚[ƒhOFF‚É‚Á‚Æ‚­
    public static bool   debugMenu             = false;                               //ƒfƒoƒbƒOƒ‚[ƒhOFF‚É‚Á‚Æ‚­

	//»ïŞÆÙĞÙİ’`—p
    public static Vector3 screen               = new Vector3(480, 800, 0);             //ƒEƒBƒ“ƒhƒEƒTƒCƒY
	public static string ApiUrl;
	public static bool   WebviewDisable        = false;
	//»ïŞÆÙĞÙİ’`—p‚±‚±‚Ü‚Å

    public static bool   release;
    

    static Property()
    {
		ApiUrl = DEVELOPMENT_API_URL;

		// Because release is set true here, init applies the release values on first use of the
		// class.
		release = true;
        init();
    }

    public static string SaveVersion()
    {
        // Appends an underscore, so a save version of 9999 returns 9999_.
        return SAVE_VERSION + "_";
    }

    /// <summary>
    /// Init can be called again, and it changes values only when release is true.
    /// </summary>
    public static void init()
    {
        if(release) {
			SAVE_VERSION = "9999";

			debugLog     = false;
			debugMenu    = false;
			ApiUrl	     = PRODUCTION_API_URL;
			WebviewDisable = false;
        }
    }
}
