// Stand-in for the Game Center plug-in (IOSGameCenter): no sign-in here, so the player is never
// logged in; achievements are kept in memory.
using System.Collections.Generic;

public class IOSGameCenter
{
    public static IOSGameCenter Instance = new IOSGameCenter();
    HashSet<string> achievements = new HashSet<string>();

    public bool IsLogined() { return false; }
    public bool HaveAchievement(string id) { return achievements.Contains(id); }
    public void AddAchievement(string id) { achievements.Add(id); }
}
