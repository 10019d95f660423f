/// <summary>
/// Names the events passed to EventDispatcher as constants whose values equal their identifiers, so
/// listeners and broadcasters share one dictionary key per event.
/// </summary>
public class EventName {

    public const string EV_backmove = "EV_backmove";
    public const string EV_changecp = "EV_changecp";
    public const string EV_showothers = "EV_showothers";
    public const string EV_logoreset = "EV_logoreset";
    public const string EV_diyrotate = "EV_diyrotate";
    public const string EV_PayFinished = "EV_PayFinished";
    public const string EV_buycloseok = "EV_buycloseok";
    public const string EV_PickImageFinished = "EV_PickImageFinished";
}
