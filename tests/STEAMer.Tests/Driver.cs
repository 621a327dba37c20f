using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace STEAMer.Tests
{
    /// <summary>
    /// Starts stubs/steam/server.py on a free port with one player whose games a test gives, and
    /// points the program's web requests at it, as http_proxy does for the started program.
    /// </summary>
    internal sealed class SteamStub : IDisposable
    {
        public const string Id = "76561190000000001";
        readonly string data = Path.GetTempFileName();
        readonly Process server;

        /// <param name="games">name, playtime in minutes, achievements done and total (0: no stats, -1: an empty list)</param>
        public SteamStub(IEnumerable<Tuple<string, int, int, int>> games)
        {
            var json = games.Select((g, i) => "{\"appid\": " + (i + 1) + ", \"name\": \"" + g.Item1 + "\", \"playtime_forever\": " + g.Item2
                + ", \"img_icon_url\": \"i\", \"img_logo_url\": \"l\", \"achievements\": " + (g.Item4 == 0 ? "null" : "["
                + string.Join(",", Enumerable.Range(0, Math.Max(g.Item4, 0)).Select(a => "{\"apiname\": \"A" + a + "\", \"achieved\": " + (a < g.Item3 ? 1 : 0) + "}")) + "]") + "}");
            File.WriteAllText(data, "{\"" + Id + "\": {\"personaname\": \"Test Player\", \"avatar\": \"http://media.steampowered.com/a.jpg\", \"games\": ["
                + string.Join(",", json) + "]}}");

            var root = Path.GetDirectoryName(typeof(SteamStub).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "stubs/steam/server.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            server = Process.Start(new ProcessStartInfo("python3", "stubs/steam/server.py \"" + data + "\" 0")
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true
            });
            var port = int.Parse(server.StandardOutput.ReadLine().Split(':').Last());
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public static Tuple<string, int, int, int> Game(string name, int playtime, int done, int total)
        {
            return Tuple.Create(name, playtime, done, total);
        }

        public void Dispose()
        {
            server.Kill();
            File.Delete(data);
        }
    }

    /// <summary>Uses Form1 as a user does, reaching its private controls by reflection.</summary>
    internal static class FormDriver
    {
        public static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Types the stub's player id and presses Show.</summary>
        public static void Press_show(Form1 form)
        {
            form.Show();
            Get<TextBox>(form, "textBox1").Text = SteamStub.Id;
            Get<Button>(form, "button3").PerformClick();
        }

        /// <summary>Presses Show, pumping messages until the load ends.</summary>
        public static void Show(Form1 form)
        {
            Press_show(form);
            var watch = Stopwatch.StartNew();
            while (Get<Thread>(form, "thread1").IsAlive && watch.Elapsed.TotalSeconds < 60)
                Application.DoEvents();
            if (Get<Thread>(form, "thread1").IsAlive)
            {
                Get<Thread>(form, "thread1").Abort();
                Assert.Fail("Show did not end");
            }
        }

        /// <summary>panel1's entries: name, playtime, done, to do, percentage and number, joined by '|'.</summary>
        public static List<string> Rows(Form1 form)
        {
            var controls = Get<Panel>(form, "panel1").Controls.Cast<Control>().ToList();
            return Enumerable.Range(0, controls.Count / 7)
                .Select(r => string.Join("|", controls.Skip(r * 7 + 1).Take(6).Select(c => c.Text))).ToList();
        }
    }
}
