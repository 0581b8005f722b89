// Stand-in for the host: the game, its Remix menu, BepInEx, Unity and MonoMod's On.* hooks, just what
// src/Plugin.cs calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Name = SlugcatStats.Name;
using Timeline = SlugcatStats.Timeline;
using Select = Menu.SlugcatSelectMenu;

namespace BepInEx
{
  /// <summary>
  /// This stub ignores the GUID, name and version, unlike BepInEx, whose attribute keeps them as
  /// properties.
  /// </summary>
  public class BepInPlugin(string guid, string name, string version) : Attribute;
  public class BaseUnityPlugin;
}

namespace UnityEngine
{
  public record struct Vector2(float x, float y);
}

namespace Unity
{
  internal class Placeholder;
}
namespace MonoMod
{
  internal class Placeholder;
}

public class ExtEnumBase(string value)
{
  public override string ToString() => value;

  public static string[] GetNames(Type type) => [.. type.GetFields().Select(f => f.Name)];
  public static ExtEnumBase Parse(Type type, string value, bool ignoreCase) =>
    (ExtEnumBase)type.GetFields().First(f => string.Compare(f.Name, value, ignoreCase) == 0).GetValue(null);
}

public static class ModManager
{
  public static bool MSC, Watcher;
}
public class ProcessManager;

public class SlugcatStats
{
  public class Name(string value) : ExtEnumBase(value);
  public class Timeline(string value) : ExtEnumBase(value)
  {
    public static readonly Timeline White = new("White"), Yellow = new("Yellow"), Red = new("Red"), Gourmand = new("Gourmand"),
      Artificer = new("Artificer"), Rivulet = new("Rivulet"), Spear = new("Spear"), Saint = new("Saint"), Inv = new("Inv"),
      Slugpup = new("Slugpup"), Watcher = new("Watcher");
  }

  public static Timeline SlugcatToTimeline(Name slugcat) =>
    (On.SlugcatStats.SlugcatToTimeline ?? ((orig, s) => orig(s)))(s => (Timeline)ExtEnumBase.Parse(typeof(Timeline), s.ToString(), false), slugcat);
}

namespace Menu
{
  public class MenuObject
  {
    public List<MenuObject> subObjects = [];
  }

  public class SlugcatSelectMenu
  {
    public List<MenuObject> pages = [];

    public SlugcatSelectMenu(ProcessManager manager) =>
      (On.Menu.SlugcatSelectMenu.ctor ?? ((orig, self, m) => orig(self, m)))((self, m) => self.pages.Add(new()), this, manager);
  }
}

namespace Menu.Remix
{
  public class MenuTabWrapper(SlugcatSelectMenu menu, MenuObject owner) : MenuObject;
  public class UIelementWrapper
  {
    public UIelementWrapper(MenuTabWrapper tab, MenuObject element) => tab.subObjects.Add(element);
  }
}

namespace Menu.Remix.MixedUI
{
  public class Configurable<T>(T value)
  {
    public T value = value;
  }

  public class OpListBox(Configurable<string> config, UnityEngine.Vector2 pos, float width, string[] items, int rows) : MenuObject
  {
    public string[] items = items;
    public string value = config.value;
  }
}

namespace On
{
  public class SlugcatStats
  {
    public delegate Timeline orig_SlugcatToTimeline(Name slugcat);
    /// <summary>
    /// A single field holds one hook, and assigning it replaces any other, unlike MonoMod's
    /// generated On events, which chain every added handler.
    /// </summary>
    public static Func<orig_SlugcatToTimeline, Name, Timeline> SlugcatToTimeline;
  }

  namespace Menu
  {
    public class SlugcatSelectMenu
    {
      public delegate void orig_ctor(Select self, ProcessManager manager);
      public static Action<orig_ctor, Select, ProcessManager> ctor;
    }
  }
}
