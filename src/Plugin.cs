/*
 * Adds a timeline list box to the slugcat select menu and makes the game's slugcat-to-timeline
 * lookup return whichever timeline is selected in it. OnEnable installs both hooks. The menu hook
 * builds the box and stores it in the list field, and the lookup hook reads that field. Until a
 * select menu has been built, the lookup returns the game's own result.
 */
using BepInEx;
using Menu.Remix;
using Menu.Remix.MixedUI;
using Menu;
using System.Collections.Generic;
using Unity;
using UnityEngine;
using MonoMod;

namespace TimelineChanger
{
  [BepInPlugin("moon.TimelineChanger", "Timeline Changer", "1.0.0")]
  public class Plugin : BaseUnityPlugin
  {
    OpListBox list;

    private Plugin()
    {
      list = null;
    }
    
    public void OnEnable()
    {
      On.SlugcatStats.SlugcatToTimeline += SlugcatStats_SlugcatToTimeline;
      On.Menu.SlugcatSelectMenu.ctor += Menu_SlugcatSelectMenu_ctor;
    }

    private void Menu_SlugcatSelectMenu_ctor(On.Menu.SlugcatSelectMenu.orig_ctor orig, SlugcatSelectMenu self, ProcessManager manager)
    {
      orig(self, manager);
      // The box starts on the "White" entry.
      Configurable<string> configurable = new("White");
      MenuTabWrapper wrapper = new(self, self.pages[0]);
      self.pages[0].subObjects.Add(wrapper);
      string[] names = ExtEnumBase.GetNames(typeof(SlugcatStats.Timeline));
      if (!ModManager.MSC)
      {
        List<string> nmsc = [];
        for (int i = 0; i < names.Length; i++)
        {
          if (names[i] is not "Inv" and not "Slugpup" and not "Gourmand" and not "Spear" and not "Saint" and not "Artificer" and not "Rivulet")
          {
            nmsc.Add(names[i]);
          }
        }
        names = [.. nmsc];
      }
      // This filter runs on the array the filter above kept, so both removals apply together.
      if(!ModManager.Watcher)
      {
        List<string> nw = [];
        for (int i = 0; i < names.Length; i++)
        {
          if (names[i] is not "Watcher")
          {
            nw.Add(names[i]);
          }
        }
        names = [.. nw];
      }
      this.list = new OpListBox(configurable, new Vector2(195f, 350f), 120f, names, 14);
      // The box is drawn through the wrapper that was added to page 0 above.
      UIelementWrapper wrapped = new(wrapper, this.list);
    }

    private SlugcatStats.Timeline SlugcatStats_SlugcatToTimeline(On.SlugcatStats.orig_SlugcatToTimeline orig, SlugcatStats.Name slugcat)
    {
      SlugcatStats.Timeline ret = orig(slugcat);

      if (list != null)
      {
        // Parsing ignores case. The selected name replaces the original result for every slugcat,
        // so choosing "Spear" maps every slugcat to the Spear timeline.
        ret = (SlugcatStats.Timeline) ExtEnumBase.Parse(typeof(SlugcatStats.Timeline), list.value, true);
      }
      return ret;
    }
  }
}
