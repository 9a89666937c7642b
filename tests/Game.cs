using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DarkConquest.Tests
{
    /// <summary>
    /// Drives a Form1 made as Program makes it, on one STA thread that runs the message loop for
    /// the whole run: Form1's mutex is static and owned by the thread that first makes a Form1.
    /// Keys go through the form's own KeyDown and KeyUp events; private state is read by reflection.
    /// The tests run in the test host's own domain, as the game runs in Mono's (xunit.runner.json).
    /// </summary>
    internal sealed class Game : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
        public static readonly string Root = FindRoot();
        private static readonly Control Ui = StartUiThread();

        public readonly Form1 Form;

        private Game(Form1 form)
        {
            Form = form;
        }

        private static string FindRoot()
        {
            var dir = Path.GetDirectoryName(typeof(Game).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "Media", "Font.ttf")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        private static Control StartUiThread()
        {
            Control ui = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // As in Program, Form1's statics (the mutex, the sound device) come before any control.
                RuntimeHelpers.RunClassConstructor(typeof(Form1).TypeHandle);
                ui = new Control();
                ui.CreateControl();
                ready.Set();
                // Application.Exit, which the game calls to close, ends a loop and takes the thread's
                // synchronization context with it; the next loop goes on with a new one.
                while (true)
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    Application.Run(new ApplicationContext());
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return ui;
        }

        /// <summary>
        /// Makes and shows a Form1 with the working directory the README starts it from, and waits
        /// until the countdown has ended and play begins.
        /// </summary>
        public static Game Start(bool play = true, string directory = null)
        {
            Directory.SetCurrentDirectory(directory ?? Path.Combine(Root, "src"));
            var game = new Game(Call(() =>
            {
                var form = new Form1();
                if (!form.IsDisposed)
                    form.Show();
                return form;
            }));
            if (play)
                game.WaitFor(() => !game.Get<bool>("_paused"));
            return game;
        }

        public static T Call<T>(Func<T> func) => (T) Ui.Invoke(func);

        public static void Do(Action action) => Ui.Invoke(action);

        public T Get<T>(string name) => Call(() => (T) Field(name).GetValue(Form));

        public static T Static<T>(string name) => Call(() => (T) Field(name).GetValue(null));

        public void Set(string name, object value) => Do(() => Field(name).SetValue(Form, value));

        public T Control<T>(string name) where T : Control => Get<T>(name);

        public string Text(string name) => Call(() => Get<Control>(name).Text);

        public bool Visible(string name) => Call(() => Get<Control>(name).Visible);

        public object Run(string method, params object[] args) =>
            Call(() => Method(method).Invoke(Form, args));

        /// <summary>Runs a method of the form on a pool thread, as Task.Run does in the game.</summary>
        public Task RunInBackground(string method) => Task.Run(() => Method(method).Invoke(Form, null));

        /// <summary>A key down and its release, in one go so that no timer tick falls between.</summary>
        public void Press(Keys key, int times = 1) => Do(() =>
        {
            for (var i = 0; i < times; i++)
            {
                KeyDown(key);
                Method("OnKeyUp").Invoke(Form, new object[] {new KeyEventArgs(key)});
            }
        });

        public void KeyDown(Keys key) => Do(() => Method("OnKeyDown").Invoke(Form, new object[] {new KeyEventArgs(key)}));

        /// <summary>
        /// Steers the ship left of the columns that the drops fall in (300 and on), so that none
        /// lands on it by chance in a test that counts rockets or points.
        /// </summary>
        public void MoveAside() => Press(Keys.Left, 40);

        /// <summary>Stops the alien weapons, for a test that must not lose energy to them.</summary>
        public void HoldAlienWeapons() => Do(() => Get<System.Windows.Forms.Timer>("alienWeaponTimer").Stop());

        /// <summary>Lets the alien weapons fall on the ship until the fifth energy loss ends the game.</summary>
        public void Lose()
        {
            Set("_energyLost", 4);
            WaitFor(() => Get<bool>("_gameOver"));
        }

        public void Click(string control) =>
            Do(() => typeof(Control).GetMethod("OnClick", Members).Invoke(Get<Control>(control), new object[] {EventArgs.Empty}));

        public void WaitFor(Func<bool> condition, int seconds = 10)
        {
            var watch = Stopwatch.StartNew();
            while (!Call(condition))
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException("The game did not get there in " + seconds + " s");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Clicks a button of the next message box that opens, on the thread that shows it.
        /// </summary>
        public static Task<string> Answer(string button, int seconds = 10)
        {
            return Task.Run(() =>
            {
                var watch = Stopwatch.StartNew();
                while (watch.Elapsed.TotalSeconds < seconds)
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        var text = (string) box.Invoke(new Func<string>(() => box.Text));
                        box.Invoke(new Action(() => box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick()));
                        return text;
                    }

                    Thread.Sleep(20);
                }

                return null;
            });
        }

        private static FieldInfo Field(string name) => typeof(Form1).GetField(name, Members);

        private MethodInfo Method(string name) =>
            typeof(Form1).GetMethod(name, Members) ?? typeof(Control).GetMethod(name, Members);

        /// <summary>
        /// Stops what would go on acting on the form after it is gone, then disposes it.
        /// </summary>
        public void Dispose()
        {
            Do(() =>
            {
                if (Form.IsDisposed)
                    return;
                Field("_gameOver").SetValue(Form, true);
                foreach (var timer in new[] {"_gameTimer", "_alienTimer", "_dangerZoneTimer", "_musicTimer"})
                    ((System.Timers.Timer) Field(timer).GetValue(Form))?.Stop();
                ((System.Windows.Forms.Timer) Field("_timer").GetValue(Form)).Stop();
            });
            Thread.Sleep(100);
            Do(() => Form.Dispose());
        }
    }
}
