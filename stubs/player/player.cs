// The start: stands in for the Unity player, whose part it does and no more. It lays out the
// main scene, registers the page layouts (Unity's prefabs), runs frames at 30 a second and reads
// commands from standard input:
//   tap NAME          a tap on what is shown under that name
//   drag NAME X Y     pointer down, drag and up at the screen point X, Y (the screen is 640 x 1136)
//   type NAME TEXT    the words of an input field
//   wait SECONDS      frames for that long
// A person takes 1.5 s over a tap, drag or typing: the frames of that time follow each. After
// each command it prints the pages shown with each visible text and image (its sprite's name).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class player
{
    const float W = 640, H = 1136;
    static Type I = typeof(Image), T = typeof(Text);

    public static void Main()
    {
        start();
        string line;
        while ((line = Console.ReadLine()) != null) Console.Write(run(line));
    }

    public static void start()
    {
        layouts();
        Engine.load(() =>
        {
            new GameObject("scriptcon").AddComponent(typeof(scriptcon));
            GameObject game = new GameObject("main");
            game.AddComponent(typeof(main));
            game.AddComponent(typeof(adsAndPay));
            GameObject canvas = new GameObject("totalCanvas");
            canvas.tag = "wanhuap";
            canvas.AddComponent(typeof(Canvas));
            ((RectTransform)canvas.transform).sizeDelta = new Vector2(W, H);
            canvas.transform.position = new Vector3(W / 2, H / 2, 0);
            GameObject back = new GameObject("backcanvas");
            back.transform.position = canvas.transform.position;
            add(back, "back", I, typeof(backmove));
            add(back, "front", I, typeof(backmove));
        });
    }

    public static string run(string line)
    {
        TextWriter console = Console.Out;
        StringWriter said = new StringWriter();
        Console.SetOut(said);
        try
        {
            Console.WriteLine("> " + line);
            string[] w = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 2 && w[0] == "wait") frames(float.Parse(w[1], CultureInfo.InvariantCulture));
            else if (w.Length == 3 && w[0] == "type") send<InputField>(w[1], f => f.text = w[2]);
            else if (w.Length == 2 && w[0] == "tap") send<IPointerClickHandler>(w[1], h => h.OnPointerClick(new PointerEventData()));
            else if (w.Length == 3 && w[0] == "drag") drag(w[1], w[2].Split(' ').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray());
            else Console.WriteLine("commands: tap NAME, drag NAME X Y, type NAME TEXT, wait SECONDS");
            if (w.Length > 0 && w[0] != "wait") frames(1.5f);
            foreach (Transform page in GameObject.Find("totalCanvas").transform.children.Concat(Engine.roots.Where(r => r.name.EndsWith("(Clone)"))))
            {
                Console.WriteLine("[" + page.name + "]");
                foreach (string seen in page.tree().Select(t => look(t.gameObject)).Where(seen => seen != null)) Console.WriteLine("  " + seen);
            }
        }
        finally { Console.SetOut(console); }
        return said.ToString();
    }

    static void frames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 30); i++) Engine.frame();
    }

    static void drag(string name, float[] at)
    {
        PointerEventData e = new PointerEventData { position = new Vector2(at[0], at[1]) };
        send<IPointerDownHandler>(name, h => h.OnPointerDown(e));
        frames(1 / 30f);
        send<IDragHandler>(name, h => h.OnDrag(e));
        frames(1 / 30f);
        send<IPointerUpHandler>(name, h => h.OnPointerUp(e));
    }

    // As Unity's event system: the event goes to the handlers of the shown object (or of an input
    // field, shown or empty), or of the nearest object above it that has one.
    static void send<H>(string name, Action<H> call)
    {
        GameObject shown = Engine.all().FirstOrDefault(g => g.name == name && (look(g) != null || g.GetComponent<InputField>()));
        if (shown == null) Console.WriteLine("nothing shown is named " + name);
        for (Transform t = shown ? shown.transform : null; t != null; t = t.parent)
        {
            H[] handlers = t.gameObject.GetComponents<H>();
            foreach (H h in handlers) call(h);
            if (handlers.Length > 0) return;
        }
    }

    // What a person sees of g: its words or its picture, or null when nothing of it is on the screen.
    static string look(GameObject g)
    {
        Vector3 at = g.transform.position;
        Graphic graphic = g.GetComponent<Graphic>();
        InputField field = g.GetComponent<InputField>();
        string words = graphic is Text ? ((Text)graphic).text : field ? field.text : null;
        if (Math.Abs(at.x - W / 2) > W || Math.Abs(at.y - H / 2) > H || words == "") return null;
        if (!field && !(graphic && graphic.enabled && graphic.alpha > 0)) return null;
        if (words != null) return g.name + " \"" + words + "\"";
        Sprite sprite = ((Image)graphic).sprite;
        return sprite ? g.name + " <" + sprite.name + ">" : g.name;
    }

    static GameObject add(GameObject parent, string name, params Type[] kinds)
    {
        GameObject g = new GameObject(name);
        g.transform.SetParent(parent.transform, false);
        foreach (Type kind in kinds) g.AddComponent(kind);
        return g;
    }

    static GameObject add(GameObject parent, string name, string words, params Type[] kinds)
    {
        GameObject g = add(parent, name, kinds.Prepend(T).ToArray());
        g.GetComponent<Text>().text = words;
        return g;
    }

    static void click(GameObject g, Action call)
    {
        ((Button)g.AddComponent(typeof(Button))).onClick.AddListener(call);
    }

    // A kaleidoscope: its segments (circleflip), each holding a picture named pic and its index.
    static Transform[] kaleidoscope(GameObject page, string name, int segments, string pic, params Type[] kinds)
    {
        GameObject whole = add(page, name);
        return Enumerable.Range(0, segments).Select(i => add(add(whole, name + i, I, typeof(circleflip)), pic + i, kinds.Prepend(I).ToArray()).transform).ToArray();
    }

    // The pages, with the objects that the scripts look up and the components that they imply.
    static void layouts()
    {
        Resources.register("startmenufab2", p =>
        {
            p.AddComponent(typeof(allshow));
            add(p, "logo", I, typeof(logoreset));
            add(p, "levelb", I, typeof(levelb));
            add(p, "freeb", I, typeof(freeb));
            click(add(p, "diyb", I), () => GameObject.Find("scriptcon").GetComponent<scriptcon>().dodiy1());
            GameObject menu = add(p, "menub", I, typeof(menubtn));
            click(menu, menu.GetComponent<menubtn>().menubtnfunc);
            add(add(p, "noadb", I, typeof(buyNoAds)), "noadcd", "", typeof(cdfunc));
            add(p, "langb", I, typeof(langchange));
        });
        Resources.register("choosefab", p =>
        {
            p.AddComponent(typeof(allshow));
            add(p, "cptitle", "", typeof(cptips));
            add(p, "cpdesc", "", typeof(cppicdesc));
            add(p, "allpmloader", I);
            add(p, "choosell", I, typeof(choosell));
            add(p, "chooselr", I, typeof(chooselr));
            add(p, "letpic", I, typeof(letpic));
            add(p, "cpback", I, typeof(cpback));
            GameObject mode = add(p, "freechangemode", I, typeof(freechangemode));
            add(mode, "modetxt", "");
            click(mode, mode.GetComponent<freechangemode>().clickfunc);
        });
        Resources.register("wanhuafab", p =>
        {
            p.AddComponent(typeof(allshow));
            add(p, "guidetxt", "拖拽下方白色三角");
            add(p, "upmovenotice", I, typeof(Animation));
            add(p, "upmovetxt", "", typeof(Animation));
            add(p, "bigpic1", I);
            add(p, "bigpic2", I);
            kaleidoscope(p, "target", 6, "tpic", typeof(initpics));
            Transform[] mine = kaleidoscope(p, "mine", 6, "mpic");
            GameObject pad = add(p, "pad", I, typeof(gettouch));
            GameObject tori = add(p, "tori", I, typeof(movepics));
            ((RectTransform)pad.transform).sizeDelta = new Vector2(550, 570);
            ((RectTransform)tori.transform).sizeDelta = new Vector2(100, 100);
            pad.transform.localPosition = tori.transform.localPosition = new Vector3(0, -416.64f, 0);
            tori.GetComponent<movepics>().mypics = mine;
        });
        Resources.register("winfab", p =>
        {
            p.AddComponent(typeof(allshow));
            p.AddComponent(typeof(adsplay));
            add(p, "wintitle", "", typeof(cptips));
            add(p, "allpmloader", I);
            add(p, "lphome", I, typeof(lphome));
            add(p, "lprestart", I, typeof(lprestart));
        });
        Resources.register("diyfab1", p =>
        {
            p.AddComponent(typeof(allshow));
            add(p, "introtxt1", "选一张图片来DIY");
            add(p, "diyloader", I, typeof(dityrotateres));
            kaleidoscope(p, "diywanhua", 10, "piccon");
            add(p, "getpics", I, typeof(getpics));
            GameObject rotate = add(p, "diyrotate", I, typeof(diyrotate));
            click(rotate, rotate.GetComponent<diyrotate>().rotatebuttonfunc);
            add(p, "diyback", I, typeof(diyback));
            add(p, "diycontinue", I, typeof(diycontinue));
        });
        Resources.register("diyfab2", p =>
        {
            p.AddComponent(typeof(allshow));
            add(p, "introtxt2", "说点什么");
            add(add(p, "inputtext3", typeof(InputField)), "Placeholder1", "About the photo", typeof(inputwordchange));
            add(add(p, "inputtext4", typeof(InputField)), "Placeholder2", "About the kaleidoscope", typeof(inputwordchange));
            add(p, "diyback", I, typeof(diyback));
            add(p, "diycontinue", I, typeof(diycontinue));
        });
        Resources.register("diyfab4", p =>
        {
            p.AddComponent(typeof(allshow));
            add(p, "diyloader1", I, typeof(diyinput1), typeof(dityrotateres));
            kaleidoscope(p, "diywanhua", 10, "piccon1");
            add(p, "diyback", I, typeof(diyback));
        });
        Resources.register("okfab", p =>
        {
            p.AddComponent(typeof(Text));
            add(add(p, "okbtn", I, typeof(noticeok), typeof(cdfunc2)), "oktxt", "OK");
        });
        Resources.register("parti", p => { });
    }
}
