// Stand-in for the phone's photo picker plug-in (ImagePicker): it picks the picture file that the
// setting WANHUA_PICTURE names and reports EV_PickImageFinished (true, path); with no setting or
// no such file it reports (false, "").
using System;
using System.IO;

public class ImagePicker
{
    public static ImagePicker Instance = new ImagePicker();

    public void PickImageFromImages(bool allowEditing, int width, int height, bool square)
    {
        string path = Environment.GetEnvironmentVariable("WANHUA_PICTURE");
        bool picked = File.Exists(path);
        EventDispatcher.Broadcast<bool, string>(EventName.EV_PickImageFinished, picked, picked ? path : "");
    }
}
