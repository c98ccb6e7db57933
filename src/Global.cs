/*
 * Awake publishes the instance as Global.i and keeps it alive across scene loads, and Start sends
 * the login once with the user id LoadMgr holds. After that, each frame Update pumps the HTTP
 * request queue, then the poller, then routes a left-button click on a GUI element to the UI
 * scripts. Last, it lays out the HUD again only when a new UserUi instance appears or loc changes.
 */
using UnityEngine;

/// <summary>
/// The game's start: sends the login, drives the request queue and the poller each frame, hands
/// mouse clicks on GUI elements to every active BaseUI and lays out the HUD for the locale.
/// </summary>
public class Global : MonoBehaviour
{
    public static Global i;
    public bool isEnterGame;
    public bool cmFlag;
    public string fcmURL;
    public bool focus;
    public bool ignoreOnline;
    public Locale loc = Locale.Room;
    private UserUi hudUi;
    private Locale hudLoc;

    public bool IsMyRoom
    {
        // Two null ids also compare equal, so this reads true before either id is set.
        get { return DataFactory.VisitUserId == DataFactory.MyUserId; }
    }

    public void Awake()
    {
        i = this;
        // Keeping the object across LoadLevel calls means the request queue and the poller keep
        // being pumped after the scene changes.
        DontDestroyOnLoad(this);
    }

    public void Start()
    {
        GameUtils.SendMsg("l", "1", "u", LoadMgr.i.uId);
    }

    public void Update()
    {
        HTTPClientManager.i.Update();
        Poller.i.Update();
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
        {
            Vector3 posi = Input.mousePosition;
            // Gives the enabled element under the point with the highest z, or null, so clicks on
            // empty space reach no UI.
            GUIElement guiE = GUILayer.HitTest(posi);
            if (guiE != null)
            {
                foreach (BaseUI ui in FindObjectsOfType<BaseUI>())
                {
                    // Down is checked first, so a press and a release in the same frame reach only
                    // MouseDown.
                    if (Input.GetMouseButtonDown(0))
                    {
                        ui.MouseDown(guiE, posi);
                    }
                    else
                    {
                        ui.MouseUp(guiE, posi);
                    }
                }
            }
        }
        // UserUi starts before this Update in the frame it first appears.
        if (UserUi.i != null && (UserUi.i != hudUi || loc != hudLoc))
        {
            // These remember what was last laid out. For example, changing loc from Room to Yard
            // calls OnYard once, on the next frame.
            hudUi = UserUi.i;
            hudLoc = loc;
            switch (loc)
            {
                case Locale.Room:
                    hudUi.OnRoom();
                    break;
                case Locale.Yard:
                    hudUi.OnYard();
                    break;
                case Locale.Park:
                    hudUi.OnPark();
                    break;
                case Locale.Auction:
                    hudUi.OnAuction();
                    break;
                case Locale.Buty:
                    hudUi.OnButy();
                    break;
                case Locale.Sport:
                    hudUi.OnSport();
                    break;
            }
        }
    }

    public void OnApplicationFocus(bool focus)
    {
        this.focus = focus;
    }
}

public enum Locale
{
    Room,
    Yard,
    Park,
    Auction,
    Buty,
    Sport,
}
