/*
 * Checks the game's start-up: the window opens at 1920 by 1200 with 100 stars, a countdown and
 * music, then play begins; labels use the font from the media folder; a missing font brings a
 * prompt where Yes continues and No closes; and a second copy disposes itself. Form reads go
 * through Game.Call, and Game.WaitFor polls until a condition holds.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace DarkConquest.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheWindowCountsDownAndBeginsPlay()
        {
            using (var game = Game.Start(play: false))
            {
                Assert.Equal(1920, Game.Call(() => game.Form.Width));
                Assert.Equal(1200, Game.Call(() => game.Form.Height));
                Assert.Equal("Dark Conquest - Easy Mode", game.Text("welcome"));
                Assert.Equal(100, Game.Call(() => game.Form.Controls.Cast<Control>().Count(c => c.Name == "star")));
                Assert.True(game.Get<bool>("_isCountingDown"));
                Assert.True(game.Visible("startGameTimer"));
                Assert.Equal(PlaybackState.Playing, Game.Static<WaveOut>("_waveOutDevice").PlaybackState);

                // Play begins once _paused turns false; only then are the countdown timer and
                // welcome label expected to be hidden.
                game.WaitFor(() => !game.Get<bool>("_paused"));
                Assert.False(game.Visible("startGameTimer"));
                Assert.False(game.Visible("welcome"));
                // The expected top is written as 400 minus 25 times 30, which works out to -350.
                Assert.Equal(400 - 25 * 30, Game.Call(() => game.Get<PictureBox>("_bossIntro").Top));

                // One second after play begins, the elapsed counter should read 00:01.
                game.WaitFor(() => game.Text("timeElapsedCounter") == "00:01");
                game.WaitFor(() => game.Text("playerMessage") == "Mission objective: Destroy everything" && game.Visible("playerMessage"));
            }
        }

        [Fact]
        public void FontFromMediaDrawsTheLabels()
        {
            using (var game = Game.Start(play: false))
            {
                var font = Game.Call(() => game.Control<Label>("welcome").Font);
                Assert.Equal("DejaVu Sans", font.FontFamily.Name);
                Assert.Equal(75, font.Size);
                Assert.Equal(22, Game.Call(() => game.Control<Label>("timeElapsedCounter").Font.Size));
            }
        }

        [Fact]
        public async Task MissingFontAsksAndYesGoesOnWithTheDesignerFonts()
        {
            // The answer is set up before Start because the prompt appears during start-up; its
            // awaited result is compared with Information.
            var box = Game.Answer("Yes");
            using (var game = Game.Start(directory: Path.GetTempPath()))
            {
                Assert.Equal("Information", await box);
                Assert.False(game.Form.IsDisposed);
                // Without the media font the designer size stays, 72 after rounding, instead of
                // 75.
                Assert.Equal(72, Math.Round(Game.Call(() => game.Control<Label>("welcome").Font.Size)));
            }
        }

        [Fact]
        public async Task MissingFontAsksAndNoCloses()
        {
            var box = Game.Answer("No");
            using (var game = Game.Start(play: false, directory: Path.GetTempPath()))
            {
                Assert.Equal("Information", await box);
                // Answering No leaves the form disposed.
                Assert.True(game.Form.IsDisposed);
            }
        }

        [Fact]
        public void SecondCopyClosesQuietly()
        {
            // The first copy's thread holds the mutex; under Mono a named mutex is seen only inside
            // one process, so the second copy is made on another thread.
            Game.Do(() => { });
            Directory.SetCurrentDirectory(Path.Combine(Game.Root, "src"));
            Form1 second = null;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    second = new Form1();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // Windows Forms controls need a single-threaded apartment thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The ten-second limit makes a hung constructor fail the test instead of blocking it.
            Assert.True(thread.Join(10000));
            Assert.Null(error);
            // The second copy is expected to dispose its own form instead of throwing.
            Assert.True(second.IsDisposed);
        }
    }
}
