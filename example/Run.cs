#:project ../src
// Does the host's part: loads the plug-in, opens the select menu and picks the last argument.
using Menu.Remix.MixedUI;
using TimelineChanger;

ModManager.MSC = args.Contains("MSC");
ModManager.Watcher = args.Contains("Watcher");
((Plugin)Activator.CreateInstance(typeof(Plugin), true)!).OnEnable();
SlugcatStats.Name red = new("Red");
Console.WriteLine($"Red's timeline: {SlugcatStats.SlugcatToTimeline(red)}");
var list = (OpListBox)new Menu.SlugcatSelectMenu(new()).pages[0].subObjects[0].subObjects[0];
Console.WriteLine("Listed: " + string.Join(" ", list.items));
list.value = args[^1];
Console.WriteLine($"Red's timeline: {SlugcatStats.SlugcatToTimeline(red)}");
