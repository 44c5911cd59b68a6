/*
 * Keeps the chosen platform and editor simulation switches in static fields, so any code can query
 * them without holding a reference to this component. The component's Awake copies its inspector
 * fields into those statics, and until an Awake runs the statics keep their declared defaults.
 * OverrideSteam and OverridePlatform rewrite the serialized choice and rerun Awake, which
 * refreshes every static field.
 */
using UnityEngine;

[AddComponentMenu("Core/Platform")]
public class Platform : MonoBehaviour {
    public enum Platforms
    {
        Windows = 0,
        SteamWindows = 1,
        Ouya = 2,
        SteamMac = 3,
        OuyaReview = 4,
        TabletAndroid = 5,
        TabletIpad = 6,
    }

    static Platforms platform = Platforms.Windows;

    static bool simulateTouch = true;
    static bool simulateOuyaDemo = false;
    static bool simulateLeaderboards = false;
    static bool boughtFullgame = false;

    #region Properties
    public static Platforms Current
    {
        get { return platform; }
    }

    public static bool IsOuya
    {
        get
        {
            // In the editor, the demo simulation switch alone can make this true.
            if (Application.isEditor && simulateOuyaDemo)
                return true;
            
            // Otherwise the editor and any runtime other than Android always report false,
            // whatever platform is chosen.
            if (Application.isEditor || Application.platform != RuntimePlatform.Android)
                return false;

            return platform == Platforms.Ouya || platform == Platforms.OuyaReview;
        }
    }

    public static bool IsSteam
    {
        get
        {
            return platform == Platforms.SteamWindows || platform == Platforms.SteamMac;
        }
    }

    public static bool BoughtFullgame
    {
        get
        {
            // OuyaReview reports true no matter what the setter stored.
            if (platform == Platforms.OuyaReview) return true;

            return boughtFullgame;
        }
        set { boughtFullgame = value; }
    }

    public static bool HasTouch
    {
        get
        {
            // On Android or iPhone runtimes, every choice except Ouya reports touch.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return !(platform == Platforms.Ouya);
            }
            else if(Application.isEditor )
            {
                // In the editor, only the simulation switch decides.
                return simulateTouch;
            }

            return false;
        }
    }

    public static bool HasLeaderboards
    {
        get
        {
            // The editor ignores the chosen platform and uses only the simulation switch.
            if( Application.isEditor )
            {
                return simulateLeaderboards;
            }

            return IsSteam || Current == Platforms.TabletIpad || Current == Platforms.TabletAndroid;
        }
    }
    #endregion

    [SerializeField]
    Platforms _platform = Platforms.Windows;

    [SerializeField]
    bool _simulateTouchInEditor = true;

    [SerializeField]
    bool _simulateOuyaDemoInEditor = false;

    [SerializeField]
    bool _simulateLeaderboardsInEditor = false;

    #region Startup
    void Awake()
    {
        platform = _platform;

        // A tablet choice is corrected to match the actual runtime, and the result is written back
        // to _platform. In the editor neither branch runs, so the chosen tablet is kept.
        if( platform == Platforms.TabletAndroid || platform == Platforms.TabletIpad )
        {
            if( Application.platform == RuntimePlatform.Android )
            {
                _platform = platform = Platforms.TabletAndroid;
            }
            else if( Application.platform == RuntimePlatform.IPhonePlayer )
            {
                _platform = platform = Platforms.TabletIpad;
            }
        }

        simulateTouch = _simulateTouchInEditor;

        simulateOuyaDemo = _simulateOuyaDemoInEditor;

        simulateLeaderboards = _simulateLeaderboardsInEditor;
    }
    #endregion

    public void OverrideSteam( bool useSteam)
    {
        if( useSteam )
        {
            // True always selects SteamWindows, never SteamMac.
            _platform = Platforms.SteamWindows;
        }
        else
        {
            _platform = Platforms.Windows;
        }

        // Rerunning Awake copies the new choice and all three simulation switches into the static
        // fields.
        Awake();
    }

    public void OverridePlatform( Platforms p )
    {
        _platform = p;

        Awake();
    }
}
