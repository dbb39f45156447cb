// Stand-in for FairyGUI: packages, components, lists, controllers and clicks, with no rendering.
// A package is a plain text file, "<assetPath>_fui.bytes": its first line is "<name> <id>", then
// one item a line, "<id> <name>" and the item's parts, each "child:<name>",
// "list:<name>:<default item>" or "controller:<name>:<pages>". An item without parts is a plain
// object (an image placeholder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FairyGUI
{
    public delegate void EventCallback0();

    public class EventListener
    {
        EventCallback0 callbacks;

        public void Add(EventCallback0 callback)
        {
            callbacks += callback;
        }

        /// <summary>Fires the event, as a click does.</summary>
        public void Call()
        {
            callbacks?.Invoke();
        }
    }

    public enum ScrollBarDisplayType
    {
        Default,
        Visible,
        Auto,
        Hidden
    }

    public static class UIConfig
    {
        public static string defaultFont;
        public static int inputCaretSize;
        public static ScrollBarDisplayType defaultScrollBarDisplay;
    }

    public class Controller
    {
        readonly int pageCount;
        int index;

        public Controller(string name, int pageCount)
        {
            this.name = name;
            this.pageCount = pageCount;
        }

        public string name;

        public int selectedIndex
        {
            get { return index; }
            set
            {
                if (value < -1 || value >= pageCount)
                    throw new ArgumentOutOfRangeException(nameof(value), "Invalid selected index");
                index = value;
            }
        }
    }

    public class GObject
    {
        public string name;
        public string icon;
        public EventListener onClick { get; } = new EventListener();
        public GComponent asCom { get { return this as GComponent; } }
        public GList asList { get { return this as GList; } }
    }

    public class GComponent : GObject
    {
        readonly List<GObject> children = new List<GObject>();
        internal readonly List<Controller> controllers = new List<Controller>();

        public int numChildren { get { return children.Count; } }

        public GObject AddChild(GObject child)
        {
            children.Add(child);
            return child;
        }

        public GObject GetChild(string name)
        {
            return children.Find(c => c.name == name);
        }

        public GObject GetChildAt(int index)
        {
            return children[index];
        }

        public Controller GetController(string name)
        {
            return controllers.Find(c => c.name == name);
        }
    }

    public class GList : GComponent
    {
        public string defaultItem;

        /// <summary>Adds a new object made from the default item.</summary>
        public GObject AddItemFromPool()
        {
            // This always builds a new object. FairyGUI's AddItemFromPool reuses one from the
            // list's pool when the pool has one.
            return AddChild(UIPackage.CreateObjectFromURL(defaultItem));
        }
    }

    public class GRoot : GComponent
    {
        public static GRoot inst { get; } = new GRoot();

        /// <summary>Sets the design resolution; nothing is drawn here.</summary>
        public void SetContentScaleFactor(int designResolutionX, int designResolutionY)
        {
        }
    }

    public class UIPackage
    {
        static readonly List<UIPackage> packages = new List<UIPackage>();
        readonly Dictionary<string, string[]> items = new Dictionary<string, string[]>();
        string id, name;

        /// <summary>Adds the package once; adding it again returns the one already added.</summary>
        public static UIPackage AddPackage(string assetPath)
        {
            // Reads a text file straight from disk. FairyGUI instead loads its binary package
            // description through Unity's Resources.
            var lines = File.ReadAllLines(assetPath + "_fui.bytes").Where(l => l.Trim().Length > 0).ToArray();
            var head = lines[0].Split(' ');
            var pkg = packages.Find(p => p.id == head[1]);
            if (pkg == null)
            {
                pkg = new UIPackage { name = head[0], id = head[1] };
                foreach (var line in lines.Skip(1))
                {
                    var f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    pkg.items[f[1]] = f;
                }
                packages.Add(pkg);
            }
            return pkg;
        }

        /// <summary>"ui://" + package id + item id, or null where there is no such item.</summary>
        public static string GetItemURL(string pkgName, string resName)
        {
            var p = packages.Find(x => x.name == pkgName);
            return p != null && p.items.TryGetValue(resName, out var f) ? "ui://" + p.id + f[0] : null;
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            return packages.Find(x => x.name == pkgName).Create(resName);
        }

        internal static GObject CreateObjectFromURL(string url)
        {
            foreach (var p in packages)
                foreach (var f in p.items.Values)
                    if ("ui://" + p.id + f[0] == url)
                        return p.Create(f[1]);
            return null;
        }

        GObject Create(string resName)
        {
            var parts = items[resName].Skip(2).Select(s => s.Split(':')).ToArray();
            if (parts.Length == 0)
                return new GObject { name = resName };
            var com = new GComponent { name = resName };
            foreach (var p in parts)
            {
                if (p[0] == "controller")
                    com.controllers.Add(new Controller(p[1], int.Parse(p[2])));
                else if (p[0] == "list")
                    com.AddChild(new GList { name = p[1], defaultItem = GetItemURL(name, p[2]) });
                else
                    com.AddChild(new GObject { name = p[1] });
            }
            return com;
        }
    }
}
